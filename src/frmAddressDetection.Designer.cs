namespace Products
{
    partial class frmAddressDetection
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddressDetection));
            this.grpNotice = new System.Windows.Forms.GroupBox();
            this.txtNotice = new System.Windows.Forms.TextBox();
            this.grpModification = new System.Windows.Forms.GroupBox();
            this.btnSaveAddress = new System.Windows.Forms.Button();
            this.btnDetectAddress = new System.Windows.Forms.Button();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.lblDeviceID = new System.Windows.Forms.Label();
            this.txtSubnetID = new System.Windows.Forms.TextBox();
            this.lblSubnetID = new System.Windows.Forms.Label();
            this.grpNotice.SuspendLayout();
            this.grpModification.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpNotice
            // 
            this.grpNotice.Controls.Add(this.txtNotice);
            this.grpNotice.Location = new System.Drawing.Point(12, 12);
            this.grpNotice.Name = "grpNotice";
            this.grpNotice.Size = new System.Drawing.Size(600, 179);
            this.grpNotice.TabIndex = 0;
            this.grpNotice.TabStop = false;
            this.grpNotice.Text = "Notice";
            // 
            // txtNotice
            // 
            this.txtNotice.BackColor = System.Drawing.SystemColors.Info;
            this.txtNotice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNotice.ForeColor = System.Drawing.Color.Red;
            this.txtNotice.Location = new System.Drawing.Point(6, 20);
            this.txtNotice.Multiline = true;
            this.txtNotice.Name = "txtNotice";
            this.txtNotice.ReadOnly = true;
            this.txtNotice.Size = new System.Drawing.Size(588, 153);
            this.txtNotice.TabIndex = 0;
            this.txtNotice.TabStop = false;
            this.txtNotice.Text = resources.GetString("txtNotice.Text");
            // 
            // grpModification
            // 
            this.grpModification.Controls.Add(this.btnSaveAddress);
            this.grpModification.Controls.Add(this.btnDetectAddress);
            this.grpModification.Controls.Add(this.txtDeviceID);
            this.grpModification.Controls.Add(this.lblDeviceID);
            this.grpModification.Controls.Add(this.txtSubnetID);
            this.grpModification.Controls.Add(this.lblSubnetID);
            this.grpModification.Location = new System.Drawing.Point(12, 197);
            this.grpModification.Name = "grpModification";
            this.grpModification.Size = new System.Drawing.Size(600, 47);
            this.grpModification.TabIndex = 1;
            this.grpModification.TabStop = false;
            this.grpModification.Text = "Modification";
            // 
            // btnSaveAddress
            // 
            this.btnSaveAddress.Enabled = false;
            this.btnSaveAddress.Location = new System.Drawing.Point(480, 18);
            this.btnSaveAddress.Name = "btnSaveAddress";
            this.btnSaveAddress.Size = new System.Drawing.Size(114, 23);
            this.btnSaveAddress.TabIndex = 4;
            this.btnSaveAddress.Text = "Save Address";
            this.btnSaveAddress.UseVisualStyleBackColor = true;
            // 
            // btnDetectAddress
            // 
            this.btnDetectAddress.Location = new System.Drawing.Point(360, 18);
            this.btnDetectAddress.Name = "btnDetectAddress";
            this.btnDetectAddress.Size = new System.Drawing.Size(114, 23);
            this.btnDetectAddress.TabIndex = 3;
            this.btnDetectAddress.Text = "Detect Address";
            this.btnDetectAddress.UseVisualStyleBackColor = true;
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.BackColor = System.Drawing.SystemColors.Window;
            this.txtDeviceID.Location = new System.Drawing.Point(254, 20);
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.Size = new System.Drawing.Size(100, 21);
            this.txtDeviceID.TabIndex = 2;
            this.txtDeviceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDeviceID
            // 
            this.lblDeviceID.AutoSize = true;
            this.lblDeviceID.Location = new System.Drawing.Point(183, 23);
            this.lblDeviceID.Name = "lblDeviceID";
            this.lblDeviceID.Size = new System.Drawing.Size(65, 12);
            this.lblDeviceID.TabIndex = 4;
            this.lblDeviceID.Text = "Device ID:";
            // 
            // txtSubnetID
            // 
            this.txtSubnetID.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubnetID.Location = new System.Drawing.Point(77, 20);
            this.txtSubnetID.Name = "txtSubnetID";
            this.txtSubnetID.Size = new System.Drawing.Size(100, 21);
            this.txtSubnetID.TabIndex = 1;
            this.txtSubnetID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSubnetID
            // 
            this.lblSubnetID.AutoSize = true;
            this.lblSubnetID.Location = new System.Drawing.Point(6, 23);
            this.lblSubnetID.Name = "lblSubnetID";
            this.lblSubnetID.Size = new System.Drawing.Size(65, 12);
            this.lblSubnetID.TabIndex = 2;
            this.lblSubnetID.Text = "Subnet ID:";
            // 
            // frmAddressDetection
            // 
            this.AcceptButton = this.btnDetectAddress;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(624, 256);
            this.Controls.Add(this.grpModification);
            this.Controls.Add(this.grpNotice);
            this.Name = "frmAddressDetection";
            this.ShowInTaskbar = true;
            this.Text = "Address Detection";
            this.grpNotice.ResumeLayout(false);
            this.grpNotice.PerformLayout();
            this.grpModification.ResumeLayout(false);
            this.grpModification.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpNotice;
        private System.Windows.Forms.TextBox txtNotice;
        private System.Windows.Forms.GroupBox grpModification;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Label lblDeviceID;
        private System.Windows.Forms.TextBox txtSubnetID;
        private System.Windows.Forms.Label lblSubnetID;
        private System.Windows.Forms.Button btnSaveAddress;
        private System.Windows.Forms.Button btnDetectAddress;
    }
}
