/*
 * A window for reading and rewriting a device's 8-byte MAC over the shared UDP connection. Read
 * sends operate code 0xF003, and the 0xF004 reply fills the current-MAC box. Create sends 0xF001
 * with bytes built from the MAC code, the QC code and the current time, keeps their text in
 * newMAC, and shows it only when a 0xF002 reply carries 0xF8. Each send first overwrites the
 * fields of the shared Variable.udpPackage. Save-and-lock stores the codes in the registry, and
 * Load restores them and the lock state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Products
{
    public class frmMACManager : BaseForm_Language
    {
        private System.Windows.Forms.GroupBox grpMACManager;
        private System.Windows.Forms.Label lblSubnetID;
        private System.Windows.Forms.Label lblDeviceID;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.TextBox txtSubnetID;
        private System.Windows.Forms.Label lblNewMAC;
        private System.Windows.Forms.Label lblCurrentMAC;
        private System.Windows.Forms.Button btnCreateNewMAC;
        private System.Windows.Forms.Button btnReadMAC;
        private System.Windows.Forms.TextBox txtNewMAC;
        private System.Windows.Forms.TextBox txtCurrentMAC;
        private System.Windows.Forms.TextBox txtMACCode;
        private System.Windows.Forms.Label lblMACCode;
        private System.Windows.Forms.ComboBox cboQCCode;
        private System.Windows.Forms.Label lblQCCode;
        private System.Windows.Forms.CheckBox chkSaveAndLockIt;

        /// <summary>
        /// Text of the last write request. It waits here until the acknowledgement arrives, so a
        /// second Create before the reply replaces it.
        /// </summary>
        private string newMAC = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public frmMACManager()
        {
            InitializeComponent();
            this.Load += new EventHandler(frmMACManager_Load);
            // Both ID boxes use a digit-only key filter.
            this.txtSubnetID.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            this.txtDeviceID.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            this.btnReadMAC.Click += new EventHandler(btnReadMAC_Click);
            this.btnCreateNewMAC.Click += new EventHandler(btnCreateNewMAC_Click);
            this.chkSaveAndLockIt.Click += new EventHandler(chkSaveAndLockIt_Click);
        }

        private void frmMACManager_Load(object sender, EventArgs e)
        {
            this.BaseInit();
            // Places the window at the top-right corner of the primary screen's working area.
            this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
            this.Top = 0;
            this.txtSubnetID.Text = Variable.subnetID.ToString();
            this.txtDeviceID.Text = Variable.deviceID.ToString();
            // Adds 51 items, "00" through "50", so each index equals its decimal value. The text
            // is later parsed as hex, so "10" is sent as 0x10 (16).
            for (int i = 0; i <= 50; i++)
            {
                if (i < 10)
                {
                    this.cboQCCode.Items.Add("0" + i.ToString());
                }
                else
                {
                    this.cboQCCode.Items.Add(i.ToString());
                }
            }
            this.cboQCCode.SelectedIndex = 0;
            // Opens HKLM\SOFTWARE for writing and opens or creates "Smart Home" under it, which
            // needs write access to HKLM.
            Microsoft.Win32.RegistryKey myregKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true).CreateSubKey("Smart Home");
            string str_MACCode = myregKey.GetValue("MAC Code", "53").ToString();
            // Reads the index stored by the save handler. It must fall within 0..50 when assigned
            // to SelectedIndex below.
            int qcCode = (int)myregKey.GetValue("QC Code", 0);
            // SetValue stores a bool as its string form, so the value is parsed from text rather
            // than cast.
            bool isLock = bool.Parse(myregKey.GetValue("Is Lock", false).ToString());
            this.txtMACCode.Text = str_MACCode;
            this.cboQCCode.SelectedIndex = (int)qcCode;

            if (isLock)
            {
                this.cboQCCode.Enabled = false;
                this.chkSaveAndLockIt.Enabled = false;
                this.chkSaveAndLockIt.CheckState = CheckState.Checked;
                
            }
            myregKey.Close();
        }

        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            switch (operateCode)
            {
                // Read reply: the first 8 payload bytes become two-digit uppercase hex joined by
                // dots. For example, 0x53, 0x05 and so on gives "53.05...". The payload must hold
                // at least 8 bytes.
                case 0xF004:
                    string str_CurrentMAC = string.Empty;
                    string byteValue = string.Empty;
                    for (int i = 0; i < 8; i++)
                    {
                        byteValue = Convert.ToString(addtional[i], 16);
                        if (byteValue.Length == 1)
                        {
                            byteValue = "0" + byteValue;
                        }
                        str_CurrentMAC += byteValue.ToUpper() + ".";
                    }
                    // Drops the dot left after the last byte.
                    str_CurrentMAC = str_CurrentMAC.Remove(str_CurrentMAC.LastIndexOf("."));
                    this.txtCurrentMAC.Text = str_CurrentMAC;
                    break;               
                case 0xF002:
                    // Only a first byte of 0xF8 shows the pending newMAC. Any other value leaves
                    // the box empty, as Create cleared it.
                    if (addtional[0] == 0xF8)
                    {
                        this.txtNewMAC.Text = newMAC;
                    }                    
                    break;
            }
        }

        private void btnReadMAC_Click(object sender, EventArgs e)
        {
            if (this.txtSubnetID.Text.Trim() == "" || this.txtDeviceID.Text.Trim() == "")
            {
                return;
            }
            this.txtCurrentMAC.Text = "";
            // MaxLength 3 allows values above 255, which are not sent.
            byte subnetID, deviceID;
            if (!byte.TryParse(this.txtSubnetID.Text.Trim(), out subnetID) || !byte.TryParse(this.txtDeviceID.Text.Trim(), out deviceID))
            {
                return;
            }
            Variable.udpPackage.subnetID = subnetID;
            Variable.udpPackage.deviceID = deviceID;
            // The read request carries no payload, so any array left from an earlier Create is
            // cleared.
            Variable.udpPackage.operateCode = 0xF003;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
        }

        private void btnCreateNewMAC_Click(object sender, EventArgs e)
        {
            if (this.txtSubnetID.Text.Trim() == "" || this.txtDeviceID.Text.Trim() == "")
            {
                return;
            }
            this.txtNewMAC.Text = "";
            byte subnetID, deviceID;
            if (!byte.TryParse(this.txtSubnetID.Text.Trim(), out subnetID) || !byte.TryParse(this.txtDeviceID.Text.Trim(), out deviceID))
            {
                return;
            }
            Variable.udpPackage.subnetID = subnetID;
            Variable.udpPackage.deviceID = deviceID;
            Variable.udpPackage.operateCode = 0xF001;
            Variable.udpPackage.addtional = new byte[8];
            // The read-only MAC code is parsed as hex, so "53" becomes 0x53.
            Variable.udpPackage.addtional[0] = Convert.ToByte(this.txtMACCode.Text, 16);
            Variable.udpPackage.addtional[1] = Convert.ToByte(this.cboQCCode.Text, 16);
            // Each date and time field's decimal digits are reparsed as hex, so the bytes read
            // like packed decimal. For example, minute 37 gives "37", which becomes 0x37 (55). For
            // the year, only its last two digits are used.
            Variable.udpPackage.addtional[2] = Convert.ToByte(DateTime.Now.Year.ToString().Substring(2, 2), 16);
            Variable.udpPackage.addtional[3] = Convert.ToByte(DateTime.Now.Month.ToString(), 16);
            Variable.udpPackage.addtional[4] = Convert.ToByte(DateTime.Now.Day.ToString(), 16);
            Variable.udpPackage.addtional[5] = Convert.ToByte(DateTime.Now.Hour.ToString(), 16);
            Variable.udpPackage.addtional[6] = Convert.ToByte(DateTime.Now.Minute.ToString(), 16);
            Variable.udpPackage.addtional[7] = Convert.ToByte(DateTime.Now.Second.ToString(), 16);

            // Formatted with X2 and dots, the same way the read reply is, so a later Read can be
            // compared against it by eye.
            this.newMAC = Variable.udpPackage.addtional[0].ToString("X2") + "." + Variable.udpPackage.addtional[1].ToString("X2") + "." + Variable.udpPackage.addtional[2].ToString("X2") + "." + Variable.udpPackage.addtional[3].ToString("X2") + "." +
                Variable.udpPackage.addtional[4].ToString("X2") + "." + Variable.udpPackage.addtional[5].ToString("X2") + "." + Variable.udpPackage.addtional[6].ToString("X2") + "." + Variable.udpPackage.addtional[7].ToString("X2");

            // Sends whatever the shared package holds, so the fields above must be set before this
            // call.
            Variable.udpSocket.Send();
        }

        private void chkSaveAndLockIt_Click(object sender, EventArgs e)
        {
            // Click runs after the box has toggled, so a No answer forces it back to unchecked. A
            // Yes answer leaves it checked and disabled, so it cannot be undone from this window.
            if (MessageBox.Show("Do you want to save and lock the QC Code?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Microsoft.Win32.RegistryKey myregKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true).CreateSubKey("Smart Home");
                myregKey.SetValue("MAC Code", this.txtMACCode.Text);
                // Saves the index, not the text; Load assigns it straight back to SelectedIndex.
                myregKey.SetValue("QC Code", this.cboQCCode.SelectedIndex);
                myregKey.SetValue("Is Lock", true);
                myregKey.Close();
                
                this.cboQCCode.Enabled = false;
                this.chkSaveAndLockIt.Enabled = false;
                this.chkSaveAndLockIt.CheckState = CheckState.Checked;
            }
            else
            {
                this.chkSaveAndLockIt.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The MAC code box is read-only with "53", the same default Load uses
        /// when the registry has no value.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpMACManager = new System.Windows.Forms.GroupBox();
            this.chkSaveAndLockIt = new System.Windows.Forms.CheckBox();
            this.cboQCCode = new System.Windows.Forms.ComboBox();
            this.lblQCCode = new System.Windows.Forms.Label();
            this.txtMACCode = new System.Windows.Forms.TextBox();
            this.lblMACCode = new System.Windows.Forms.Label();
            this.txtNewMAC = new System.Windows.Forms.TextBox();
            this.txtCurrentMAC = new System.Windows.Forms.TextBox();
            this.lblNewMAC = new System.Windows.Forms.Label();
            this.lblCurrentMAC = new System.Windows.Forms.Label();
            this.btnCreateNewMAC = new System.Windows.Forms.Button();
            this.btnReadMAC = new System.Windows.Forms.Button();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.txtSubnetID = new System.Windows.Forms.TextBox();
            this.lblDeviceID = new System.Windows.Forms.Label();
            this.lblSubnetID = new System.Windows.Forms.Label();
            this.grpMACManager.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMACManager
            // 
            this.grpMACManager.Controls.Add(this.chkSaveAndLockIt);
            this.grpMACManager.Controls.Add(this.cboQCCode);
            this.grpMACManager.Controls.Add(this.lblQCCode);
            this.grpMACManager.Controls.Add(this.txtMACCode);
            this.grpMACManager.Controls.Add(this.lblMACCode);
            this.grpMACManager.Controls.Add(this.txtNewMAC);
            this.grpMACManager.Controls.Add(this.txtCurrentMAC);
            this.grpMACManager.Controls.Add(this.lblNewMAC);
            this.grpMACManager.Controls.Add(this.lblCurrentMAC);
            this.grpMACManager.Controls.Add(this.btnCreateNewMAC);
            this.grpMACManager.Controls.Add(this.btnReadMAC);
            this.grpMACManager.Controls.Add(this.txtDeviceID);
            this.grpMACManager.Controls.Add(this.txtSubnetID);
            this.grpMACManager.Controls.Add(this.lblDeviceID);
            this.grpMACManager.Controls.Add(this.lblSubnetID);
            this.grpMACManager.Location = new System.Drawing.Point(12, 12);
            this.grpMACManager.Name = "grpMACManager";
            this.grpMACManager.Size = new System.Drawing.Size(452, 128);
            this.grpMACManager.TabIndex = 0;
            this.grpMACManager.TabStop = false;
            this.grpMACManager.Text = "Read Or Write MAC Address";
            // 
            // chkSaveAndLockIt
            // 
            this.chkSaveAndLockIt.AutoSize = true;
            this.chkSaveAndLockIt.Location = new System.Drawing.Point(324, 22);
            this.chkSaveAndLockIt.Name = "chkSaveAndLockIt";
            this.chkSaveAndLockIt.Size = new System.Drawing.Size(120, 16);
            this.chkSaveAndLockIt.TabIndex = 13;
            this.chkSaveAndLockIt.TabStop = false;
            this.chkSaveAndLockIt.Text = "Save and lock it";
            this.chkSaveAndLockIt.UseVisualStyleBackColor = true;
            // 
            // cboQCCode
            // 
            this.cboQCCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQCCode.FormattingEnabled = true;
            this.cboQCCode.Location = new System.Drawing.Point(257, 20);
            this.cboQCCode.Name = "cboQCCode";
            this.cboQCCode.Size = new System.Drawing.Size(61, 20);
            this.cboQCCode.TabIndex = 12;
            this.cboQCCode.TabStop = false;
            // 
            // lblQCCode
            // 
            this.lblQCCode.AutoSize = true;
            this.lblQCCode.Location = new System.Drawing.Point(168, 23);
            this.lblQCCode.Name = "lblQCCode";
            this.lblQCCode.Size = new System.Drawing.Size(83, 12);
            this.lblQCCode.TabIndex = 11;
            this.lblQCCode.Text = "QC Code(HEX):";
            // 
            // txtMACCode
            // 
            this.txtMACCode.BackColor = System.Drawing.SystemColors.Info;
            this.txtMACCode.Location = new System.Drawing.Point(101, 20);
            this.txtMACCode.MaxLength = 3;
            this.txtMACCode.Name = "txtMACCode";
            this.txtMACCode.ReadOnly = true;
            this.txtMACCode.Size = new System.Drawing.Size(61, 21);
            this.txtMACCode.TabIndex = 10;
            this.txtMACCode.TabStop = false;
            this.txtMACCode.Text = "53";
            this.txtMACCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMACCode
            // 
            this.lblMACCode.AutoSize = true;
            this.lblMACCode.Location = new System.Drawing.Point(6, 23);
            this.lblMACCode.Name = "lblMACCode";
            this.lblMACCode.Size = new System.Drawing.Size(89, 12);
            this.lblMACCode.TabIndex = 9;
            this.lblMACCode.Text = "MAC Code(HEX):";
            // 
            // txtNewMAC
            // 
            this.txtNewMAC.BackColor = System.Drawing.SystemColors.Info;
            this.txtNewMAC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNewMAC.ForeColor = System.Drawing.Color.Lime;
            this.txtNewMAC.Location = new System.Drawing.Point(101, 101);
            this.txtNewMAC.Name = "txtNewMAC";
            this.txtNewMAC.ReadOnly = true;
            this.txtNewMAC.Size = new System.Drawing.Size(217, 21);
            this.txtNewMAC.TabIndex = 8;
            this.txtNewMAC.TabStop = false;
            this.txtNewMAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCurrentMAC
            // 
            this.txtCurrentMAC.BackColor = System.Drawing.SystemColors.Info;
            this.txtCurrentMAC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCurrentMAC.ForeColor = System.Drawing.Color.Red;
            this.txtCurrentMAC.Location = new System.Drawing.Point(101, 74);
            this.txtCurrentMAC.Name = "txtCurrentMAC";
            this.txtCurrentMAC.ReadOnly = true;
            this.txtCurrentMAC.Size = new System.Drawing.Size(217, 21);
            this.txtCurrentMAC.TabIndex = 7;
            this.txtCurrentMAC.TabStop = false;
            this.txtCurrentMAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNewMAC
            // 
            this.lblNewMAC.AutoSize = true;
            this.lblNewMAC.Location = new System.Drawing.Point(6, 104);
            this.lblNewMAC.Name = "lblNewMAC";
            this.lblNewMAC.Size = new System.Drawing.Size(53, 12);
            this.lblNewMAC.TabIndex = 6;
            this.lblNewMAC.Text = "New MAC:";
            // 
            // lblCurrentMAC
            // 
            this.lblCurrentMAC.AutoSize = true;
            this.lblCurrentMAC.Location = new System.Drawing.Point(6, 77);
            this.lblCurrentMAC.Name = "lblCurrentMAC";
            this.lblCurrentMAC.Size = new System.Drawing.Size(77, 12);
            this.lblCurrentMAC.TabIndex = 1;
            this.lblCurrentMAC.Text = "Current MAC:";
            // 
            // btnCreateNewMAC
            // 
            this.btnCreateNewMAC.Location = new System.Drawing.Point(324, 99);
            this.btnCreateNewMAC.Name = "btnCreateNewMAC";
            this.btnCreateNewMAC.Size = new System.Drawing.Size(122, 23);
            this.btnCreateNewMAC.TabIndex = 4;
            this.btnCreateNewMAC.TabStop = false;
            this.btnCreateNewMAC.Text = "Create New MAC";
            this.btnCreateNewMAC.UseVisualStyleBackColor = true;
            // 
            // btnReadMAC
            // 
            this.btnReadMAC.Location = new System.Drawing.Point(324, 72);
            this.btnReadMAC.Name = "btnReadMAC";
            this.btnReadMAC.Size = new System.Drawing.Size(122, 23);
            this.btnReadMAC.TabIndex = 1;
            this.btnReadMAC.TabStop = false;
            this.btnReadMAC.Text = "Read MAC";
            this.btnReadMAC.UseVisualStyleBackColor = true;
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.Location = new System.Drawing.Point(257, 47);
            this.txtDeviceID.MaxLength = 3;
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.Size = new System.Drawing.Size(61, 21);
            this.txtDeviceID.TabIndex = 1;
            this.txtDeviceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSubnetID
            // 
            this.txtSubnetID.Location = new System.Drawing.Point(101, 47);
            this.txtSubnetID.MaxLength = 3;
            this.txtSubnetID.Name = "txtSubnetID";
            this.txtSubnetID.Size = new System.Drawing.Size(61, 21);
            this.txtSubnetID.TabIndex = 0;
            this.txtSubnetID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDeviceID
            // 
            this.lblDeviceID.AutoSize = true;
            this.lblDeviceID.Location = new System.Drawing.Point(168, 50);
            this.lblDeviceID.Name = "lblDeviceID";
            this.lblDeviceID.Size = new System.Drawing.Size(65, 12);
            this.lblDeviceID.TabIndex = 1;
            this.lblDeviceID.Text = "Device ID:";
            // 
            // lblSubnetID
            // 
            this.lblSubnetID.AutoSize = true;
            this.lblSubnetID.Location = new System.Drawing.Point(6, 50);
            this.lblSubnetID.Name = "lblSubnetID";
            this.lblSubnetID.Size = new System.Drawing.Size(65, 12);
            this.lblSubnetID.TabIndex = 0;
            this.lblSubnetID.Text = "Subnet ID:";
            // 
            // frmMACManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(476, 152);
            this.Controls.Add(this.grpMACManager);
            this.MinimizeBox = false;
            this.Name = "frmMACManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MAC Manager";
            this.TopMost = true;
            this.grpMACManager.ResumeLayout(false);
            this.grpMACManager.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
