namespace Products
{
    partial class frmDebugger
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDebugger));
            this.cmsDebug = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmClearText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmNoAddressLimit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPC = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAnyDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmShowCommandData = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDebug = new System.Windows.Forms.Panel();
            this.txtDebug = new System.Windows.Forms.TextBox();
            this.cmsDebug.SuspendLayout();
            this.pnlDebug.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsDebug
            // 
            this.cmsDebug.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmClearText,
            this.toolStripSeparator1,
            this.tsmNoAddressLimit,
            this.tsmPC,
            this.tsmAnyDevices,
            this.toolStripSeparator2,
            this.tsmShowCommandData});
            this.cmsDebug.Name = "cmsDryContact";
            this.cmsDebug.Size = new System.Drawing.Size(520, 126);
            // 
            // tsmClearText
            // 
            this.tsmClearText.Image = ((System.Drawing.Image)(resources.GetObject("tsmClearText.Image")));
            this.tsmClearText.Name = "tsmClearText";
            this.tsmClearText.Size = new System.Drawing.Size(519, 22);
            this.tsmClearText.Text = "Clear Text";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(516, 6);
            // 
            // tsmNoAddressLimit
            // 
            this.tsmNoAddressLimit.Name = "tsmNoAddressLimit";
            this.tsmNoAddressLimit.Size = new System.Drawing.Size(519, 22);
            this.tsmNoAddressLimit.Text = "No Address Limit";
            // 
            // tsmPC
            // 
            this.tsmPC.Checked = true;
            this.tsmPC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmPC.Name = "tsmPC";
            this.tsmPC.Size = new System.Drawing.Size(519, 22);
            this.tsmPC.Text = "PC <--> The Object Device";
            // 
            // tsmAnyDevices
            // 
            this.tsmAnyDevices.Name = "tsmAnyDevices";
            this.tsmAnyDevices.Size = new System.Drawing.Size(519, 22);
            this.tsmAnyDevices.Text = "Any Devices <--> The Object Device Or The Object Device <--> Any Devices";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(516, 6);
            // 
            // tsmShowCommandData
            // 
            this.tsmShowCommandData.Checked = true;
            this.tsmShowCommandData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmShowCommandData.Name = "tsmShowCommandData";
            this.tsmShowCommandData.Size = new System.Drawing.Size(519, 22);
            this.tsmShowCommandData.Text = "Show Command Data";
            // 
            // pnlDebug
            // 
            this.pnlDebug.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDebug.Controls.Add(this.txtDebug);
            this.pnlDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDebug.Location = new System.Drawing.Point(0, 0);
            this.pnlDebug.Name = "pnlDebug";
            this.pnlDebug.Size = new System.Drawing.Size(845, 129);
            this.pnlDebug.TabIndex = 1;
            // 
            // txtDebug
            // 
            this.txtDebug.ContextMenuStrip = this.cmsDebug;
            this.txtDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDebug.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDebug.ForeColor = System.Drawing.Color.Navy;
            this.txtDebug.Location = new System.Drawing.Point(0, 0);
            this.txtDebug.Multiline = true;
            this.txtDebug.Name = "txtDebug";
            this.txtDebug.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDebug.Size = new System.Drawing.Size(841, 125);
            this.txtDebug.TabIndex = 0;
            this.txtDebug.Text = "[Send][16:04:08.992][>>]:0B EE EE EE EE F0 03 01 7A 15 36\r\n[Recv][16:04:09.489][<<]:13 01 7A 01 20 F0 04 EE EE FF FF FF FF FF FF FF FF 39 81";
            // 
            // frmDebugger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(845, 129);
            this.Controls.Add(this.pnlDebug);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "frmDebugger";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Debug Form";
            this.TopMost = true;
            this.cmsDebug.ResumeLayout(false);
            this.pnlDebug.ResumeLayout(false);
            this.pnlDebug.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox txtDebug;
        private System.Windows.Forms.Panel pnlDebug;
        private System.Windows.Forms.ContextMenuStrip cmsDebug;
        private System.Windows.Forms.ToolStripMenuItem tsmClearText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmNoAddressLimit;
        private System.Windows.Forms.ToolStripMenuItem tsmPC;
        private System.Windows.Forms.ToolStripMenuItem tsmAnyDevices;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmShowCommandData;
    }
}
