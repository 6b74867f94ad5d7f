/*
 * Lets the user edit a remark for each row of a grid supplied by the caller, sends changed remarks
 * to the device over UDP, and shows a status icon per row based on the device's replies. Load
 * copies each source row's number and remark into dgvRemark, derives a type id, and resets every
 * status to normal. Editing a remark marks the row, or all rows when sync is checked, as modified.
 * Save sends one 0xD220 packet per modified row. 0xD221 replies set the matching row to normal or
 * error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Products
{
    public class frmModify_Remark : BaseForm_Language
    {
        /// <summary>
        /// True only while Load fills dgvRemark, so the CellValueChanged handler ignores those
        /// programmatic writes.
        /// </summary>
        private bool isLoad = false;

        /// <summary>
        /// Caller's grid, only read here; its rows must have colNO, colType_Value, colStatus and
        /// colRemark cells with non-null values where ToString or byte.Parse is applied.
        /// </summary>
        private DataGridView dgv;

        public frmModify_Remark(DataGridView dgv)
        {
            InitializeComponent();

            this.dgv = dgv;

            this.Load += new EventHandler(frmModify_Remark_Load);
            this.dgvRemark.CellValueChanged += new DataGridViewCellEventHandler(dgvRemark_CellValueChanged);
            // Mono's editing text box does not take the column's MaxInputLength by itself.
            this.dgvRemark.EditingControlShowing += (s, e) => ((TextBox)e.Control).MaxLength = this.colRemark.MaxInputLength;
            this.btnSave.Click += new EventHandler(btnSave_Click);
        }

        private void frmModify_Remark_Load(object sender, EventArgs e)
        {
            BaseInit();

            isLoad = true;

            foreach (DataGridViewRow dr in this.dgv.Rows)
            {
                this.dgvRemark.Rows.Add(1);
                this.dgvRemark.Rows[this.dgvRemark.Rows.Count - 1].Cells["colNO"].Value = dr.Cells["colNO"].Value;

                // Type id is 0 only when the source type value is 0 and its status text is exactly
                // "OFF", otherwise 1; e.g. type 0 with status "ON" gives 1. The (NO, type id) pair
                // identifies the row in packets and replies.
                if (byte.Parse(dr.Cells["colType_Value"].Value.ToString()) == 0 && dr.Cells["colStatus"].Value.ToString() == "OFF")
                {
                    this.dgvRemark.Rows[this.dgvRemark.Rows.Count - 1].Cells["colType_ID"].Value = 0;
                }
                else
                {
                    this.dgvRemark.Rows[this.dgvRemark.Rows.Count - 1].Cells["colType_ID"].Value = 1;
                }
                this.dgvRemark.Rows[this.dgvRemark.Rows.Count - 1].Cells["colRemark"].Value = dr.Cells["colRemark"].Value;
                // Status value 0 means normal, 1 modified and 2 error; Save sends only rows above
                // 0.
                this.dgvRemark.Rows[this.dgvRemark.Rows.Count - 1].Cells["colStatus_Value"].Value = 0;
                this.dgvRemark.Rows[this.dgvRemark.Rows.Count - 1].Cells["colStatus"].Value = this.picNormal.Image;
            }

            isLoad = false;
        }

        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode,
            int lenOfAddtional, byte[] addtional)
        {
            base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);

            switch (operateCode)
            {
                // Reply layout: addtional[0] is the result, [1] the zero-based number and [2] the
                // type id. The grid shows numbers one-based, so reply byte 3 matches row NO 4.
                // Replies matching no row are ignored.
                case 0xD221:
                    DataGridViewRow dr = null;
                    foreach (DataGridViewRow d in this.dgvRemark.Rows)
                    {
                        if (byte.Parse(d.Cells["colNO"].Value.ToString()) == addtional[1] + 1 &&
                            byte.Parse(d.Cells["colType_ID"].Value.ToString()) == addtional[2])
                        {
                            dr = d;
                            break;
                        }
                    }
                    if (dr == null)
                    {
                        break;
                    }
                    // 0xF8 restores the normal icon; any other result marks the row as error.
                    if (addtional[0] == 0xF8)
                    {
                        dr.Cells["colStatus_Value"].Value = 0;
                        dr.Cells["colStatus"].Value = this.picNormal.Image;
                    }
                    else
                    {
                        dr.Cells["colStatus_Value"].Value = 2;
                        dr.Cells["colStatus"].Value = this.picError.Image;
                    }

                    break;
            }
        }

        private void dgvRemark_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad)
            {
                return;
            }

            // Column index 2 is colRemark, by the AddRange order in InitializeComponent.
            if (e.RowIndex != -1 && e.ColumnIndex == 2)
            {
                // With sync checked, the edited row's text is copied into every row, and every row
                // is marked modified and sent on Save.
                if (this.chkSync.CheckState == CheckState.Checked)
                {
                    foreach (DataGridViewRow dr in this.dgvRemark.Rows)
                    {
                        dr.Cells["colRemark"].Value = this.dgvRemark.CurrentRow.Cells[e.ColumnIndex].Value;
                        dr.Cells["colStatus_Value"].Value = 1;
                        dr.Cells["colStatus"].Value = this.picModify.Image;
                    }
                }
                else
                {
                    this.dgvRemark.Rows[e.RowIndex].Cells["colRemark"].Value = this.dgvRemark.CurrentRow.Cells[e.ColumnIndex].Value;
                    this.dgvRemark.Rows[e.RowIndex].Cells["colStatus_Value"].Value = 1;
                    this.dgvRemark.Rows[e.RowIndex].Cells["colStatus"].Value = this.picModify.Image;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.dgvRemark.Rows.Count > 0)
            {
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD220;
                // 22-byte payload: byte 0 is the zero-based number, byte 1 the type id, and bytes
                // 2–21 the remark, space-padded to colRemark's 20-character limit.
                Variable.udpPackage.addtional = new byte[22];

                foreach (DataGridViewRow dr in this.dgvRemark.Rows)
                {
                    if (int.Parse(dr.Cells["colStatus_Value"].Value.ToString()) > 0)
                    {
                        Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dr.Cells["colNO"].Value.ToString()) - 1);
                        Variable.udpPackage.addtional[1] = byte.Parse(dr.Cells["colType_ID"].Value.ToString());
                        // The array is reused for every row, so it is refilled with spaces;
                        // otherwise a shorter remark would keep the tail of the previous one.
                        for (int i = 2; i < Variable.udpPackage.addtional.Length; i++)
                        {
                            Variable.udpPackage.addtional[i] = 0x20;
                        }

                        // ASCII encoding replaces non-ASCII characters with '?'. A null cell sends
                        // an all-space remark.
                        byte[] remark = Encoding.ASCII.GetBytes(dr.Cells["colRemark"].Value == null ? "" : dr.Cells["colRemark"].Value.ToString());
                        Array.Copy(remark, 0, Variable.udpPackage.addtional, 2, remark.Length);

                        Variable.udpSocket.Send();
                        // Pause between packets. The status stays at 1 after sending and changes
                        // only when a 0xD221 reply arrives.
                        Function.Delay(200, false);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// colType_ID and colStatus_Value are hidden. The three hidden picture boxes only hold the
        /// status icons that rows reuse.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModify_Remark));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpModifyRemark = new System.Windows.Forms.GroupBox();
            this.dgvRemark = new System.Windows.Forms.DataGridView();
            this.colNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.picNormal = new System.Windows.Forms.PictureBox();
            this.chkSync = new System.Windows.Forms.CheckBox();
            this.picModify = new System.Windows.Forms.PictureBox();
            this.picError = new System.Windows.Forms.PictureBox();
            this.grpModifyRemark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 271);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(234, 271);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // grpModifyRemark
            // 
            this.grpModifyRemark.Controls.Add(this.dgvRemark);
            this.grpModifyRemark.Location = new System.Drawing.Point(12, 12);
            this.grpModifyRemark.Name = "grpModifyRemark";
            this.grpModifyRemark.Size = new System.Drawing.Size(384, 253);
            this.grpModifyRemark.TabIndex = 4;
            this.grpModifyRemark.TabStop = false;
            // 
            // dgvRemark
            // 
            this.dgvRemark.AllowUserToAddRows = false;
            this.dgvRemark.AllowUserToDeleteRows = false;
            this.dgvRemark.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.dgvRemark.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRemark.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRemark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRemark.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNO,
            this.colType_ID,
            this.colRemark,
            this.colStatus_Value,
            this.colStatus});
            this.dgvRemark.Location = new System.Drawing.Point(6, 20);
            this.dgvRemark.MultiSelect = false;
            this.dgvRemark.Name = "dgvRemark";
            this.dgvRemark.RowHeadersVisible = false;
            this.dgvRemark.RowTemplate.Height = 23;
            this.dgvRemark.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvRemark.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvRemark.Size = new System.Drawing.Size(372, 227);
            this.dgvRemark.TabIndex = 1;
            // 
            // colNO
            // 
            this.colNO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colNO.FillWeight = 60F;
            this.colNO.HeaderText = "Dry Contact NO.";
            this.colNO.Name = "colNO";
            this.colNO.ReadOnly = true;
            this.colNO.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNO.Width = 138;
            // 
            // colType_ID
            // 
            this.colType_ID.HeaderText = "Type ID";
            this.colType_ID.Name = "colType_ID";
            this.colType_ID.Visible = false;
            // 
            // colRemark
            // 
            this.colRemark.HeaderText = "Remark";
            this.colRemark.MaxInputLength = 20;
            this.colRemark.Name = "colRemark";
            this.colRemark.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStatus_Value
            // 
            this.colStatus_Value.HeaderText = "Status Value";
            this.colStatus_Value.Name = "colStatus_Value";
            this.colStatus_Value.Visible = false;
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colStatus.FillWeight = 30F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStatus.Width = 53;
            // 
            // picNormal
            // 
            this.picNormal.Image = ((System.Drawing.Image)(resources.GetObject("picNormal.Image")));
            this.picNormal.Location = new System.Drawing.Point(168, 275);
            this.picNormal.Name = "picNormal";
            this.picNormal.Size = new System.Drawing.Size(16, 16);
            this.picNormal.TabIndex = 8;
            this.picNormal.TabStop = false;
            this.picNormal.Visible = false;
            // 
            // chkSync
            // 
            this.chkSync.AutoSize = true;
            this.chkSync.ForeColor = System.Drawing.Color.Red;
            this.chkSync.Location = new System.Drawing.Point(18, 275);
            this.chkSync.Name = "chkSync";
            this.chkSync.Size = new System.Drawing.Size(144, 16);
            this.chkSync.TabIndex = 7;
            this.chkSync.Text = "Modify Synchronously";
            this.chkSync.UseVisualStyleBackColor = true;
            // 
            // picModify
            // 
            this.picModify.Image = ((System.Drawing.Image)(resources.GetObject("picModify.Image")));
            this.picModify.Location = new System.Drawing.Point(190, 275);
            this.picModify.Name = "picModify";
            this.picModify.Size = new System.Drawing.Size(16, 16);
            this.picModify.TabIndex = 9;
            this.picModify.TabStop = false;
            this.picModify.Visible = false;
            // 
            // picError
            // 
            this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
            this.picError.Location = new System.Drawing.Point(212, 275);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(16, 16);
            this.picError.TabIndex = 10;
            this.picError.TabStop = false;
            this.picError.Visible = false;
            // 
            // frmModify_Remark
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 306);
            this.Controls.Add(this.picError);
            this.Controls.Add(this.picModify);
            this.Controls.Add(this.picNormal);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpModifyRemark);
            this.Controls.Add(this.chkSync);
            this.Name = "frmModify_Remark";
            this.Text = "Modify Remark";
            this.grpModifyRemark.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpModifyRemark;
        private System.Windows.Forms.DataGridView dgvRemark;
        private System.Windows.Forms.CheckBox chkSync;
        private System.Windows.Forms.PictureBox picNormal;
        private System.Windows.Forms.PictureBox picModify;
        private System.Windows.Forms.PictureBox picError;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus_Value;
        private System.Windows.Forms.DataGridViewImageColumn colStatus;
    }
}
