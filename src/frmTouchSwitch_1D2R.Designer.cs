namespace Products
{
    partial class frmTouchSwitch_1D2R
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTouchSwitch_1D2R));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tpChannel = new System.Windows.Forms.TabPage();
            this.cmsChannel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmRefresh_Dimmer_LowerLimit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_Dimmer_HigherLimit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_Dimmer_Remark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_Dimmer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmRefresh_Relay_SwitchingOn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_Relay_Protection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_Relay_Remark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_Relay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmRefresh_All = new System.Windows.Forms.ToolStripMenuItem();
            this.grpChannel = new System.Windows.Forms.GroupBox();
            this.grpRelay_2 = new System.Windows.Forms.GroupBox();
            this.btnSave_Protection_2 = new System.Windows.Forms.Button();
            this.btnSave_SwitchingOn_2 = new System.Windows.Forms.Button();
            this.nudProtection_2 = new System.Windows.Forms.NumericUpDown();
            this.lblDelay_Protection_2 = new System.Windows.Forms.Label();
            this.nudSwitchingOn_2 = new System.Windows.Forms.NumericUpDown();
            this.lblDelay_SwitchingOn_2 = new System.Windows.Forms.Label();
            this.btnSave_Remark_Relay_2 = new System.Windows.Forms.Button();
            this.txtRemark_Relay_2 = new System.Windows.Forms.TextBox();
            this.lblRemark_Relay_2 = new System.Windows.Forms.Label();
            this.grpRelay_1 = new System.Windows.Forms.GroupBox();
            this.btnSave_Protection_1 = new System.Windows.Forms.Button();
            this.btnSave_SwitchingOn_1 = new System.Windows.Forms.Button();
            this.nudProtection_1 = new System.Windows.Forms.NumericUpDown();
            this.lblDelay_Protection_1 = new System.Windows.Forms.Label();
            this.nudSwitchingOn_1 = new System.Windows.Forms.NumericUpDown();
            this.lblDelay_SwitchingOn_1 = new System.Windows.Forms.Label();
            this.btnSave_Remark_Relay_1 = new System.Windows.Forms.Button();
            this.txtRemark_Relay_1 = new System.Windows.Forms.TextBox();
            this.lblRemark_Relay_1 = new System.Windows.Forms.Label();
            this.grpDimmer = new System.Windows.Forms.GroupBox();
            this.btnSave_LowerLimit_HigherLimit = new System.Windows.Forms.Button();
            this.nudHigherLimit = new System.Windows.Forms.NumericUpDown();
            this.lblHigherLimit = new System.Windows.Forms.Label();
            this.nudLowerLimit = new System.Windows.Forms.NumericUpDown();
            this.lblLowerLimit = new System.Windows.Forms.Label();
            this.btnSave_Remark_Dimmer = new System.Windows.Forms.Button();
            this.txtRemark_Dimmer = new System.Windows.Forms.TextBox();
            this.lblRemark_Dimmer = new System.Windows.Forms.Label();
            this.tpScene = new System.Windows.Forms.TabPage();
            this.grpScene_Channel = new System.Windows.Forms.GroupBox();
            this.grpScene_Relay_2 = new System.Windows.Forms.GroupBox();
            this.cboScene_Relay_ONOFFStatus_2 = new System.Windows.Forms.ComboBox();
            this.btnSave_Scene_Relay_ONOFFStatus_2 = new System.Windows.Forms.Button();
            this.lblScene_Relay_ONOFFStatus_2 = new System.Windows.Forms.Label();
            this.txtScene_Relay_Remark_2 = new System.Windows.Forms.TextBox();
            this.lblScene_Relay_Remark_2 = new System.Windows.Forms.Label();
            this.grpScene_Relay_1 = new System.Windows.Forms.GroupBox();
            this.cboScene_Relay_ONOFFStatus_1 = new System.Windows.Forms.ComboBox();
            this.btnSave_Scene_Relay_ONOFFStatus_1 = new System.Windows.Forms.Button();
            this.lblScene_Relay_ONOFFStatus_1 = new System.Windows.Forms.Label();
            this.txtScene_Relay_Remark_1 = new System.Windows.Forms.TextBox();
            this.lblScene_Relay_Remark_1 = new System.Windows.Forms.Label();
            this.grpScene_Dimmer = new System.Windows.Forms.GroupBox();
            this.hsbScene_Dimmer_Intensity = new System.Windows.Forms.HScrollBar();
            this.btnSave_Scene_Dimmer_Intensity = new System.Windows.Forms.Button();
            this.nudScene_Dimmer_Intensity = new System.Windows.Forms.NumericUpDown();
            this.lblScene_Dimmer_Intensity = new System.Windows.Forms.Label();
            this.txtScene_Dimmer_Remark = new System.Windows.Forms.TextBox();
            this.lblScene_Dimmer_Remark = new System.Windows.Forms.Label();
            this.grpScene_Resume = new System.Windows.Forms.GroupBox();
            this.txtSceneNO = new System.Windows.Forms.TextBox();
            this.lblSceneNO = new System.Windows.Forms.Label();
            this.cboScene_Resume = new System.Windows.Forms.ComboBox();
            this.btnSave_Scene_Resume = new System.Windows.Forms.Button();
            this.grpScene_Information = new System.Windows.Forms.GroupBox();
            this.picError = new System.Windows.Forms.PictureBox();
            this.picModify = new System.Windows.Forms.PictureBox();
            this.picNormal = new System.Windows.Forms.PictureBox();
            this.grpScene_Modification = new System.Windows.Forms.GroupBox();
            this.btnModify_Scene_Remark = new System.Windows.Forms.Button();
            this.btnModify_Scene_RunningTime = new System.Windows.Forms.Button();
            this.btnCancel_Scene_Modification = new System.Windows.Forms.Button();
            this.btnSave_Scene_Modification = new System.Windows.Forms.Button();
            this.dgvScene = new System.Windows.Forms.DataGridView();
            this.colScene_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScene_Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScene_RunningTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScene_Status = new System.Windows.Forms.DataGridViewImageColumn();
            this.colScene_StatusValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRead_Scene = new System.Windows.Forms.Button();
            this.lblSceneNO_From = new System.Windows.Forms.Label();
            this.lblSceneNO_To = new System.Windows.Forms.Label();
            this.nudSceneNO_To = new System.Windows.Forms.NumericUpDown();
            this.nudSceneNO_From = new System.Windows.Forms.NumericUpDown();
            this.tpDryContact = new System.Windows.Forms.TabPage();
            this.cmsDryContact = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmRefresh_EnableDryContact = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_DryContactInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_DryContact_Mode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_DryContact_Remark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_DryContact_Delay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_CommandsOfCurrentDryContact = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmRefresh_All_DryContact = new System.Windows.Forms.ToolStripMenuItem();
            this.grpEnableDryContact = new System.Windows.Forms.GroupBox();
            this.btnSave_EnableDryContact = new System.Windows.Forms.Button();
            this.chkEnableDryContact4 = new System.Windows.Forms.CheckBox();
            this.chkEnableDryContact3 = new System.Windows.Forms.CheckBox();
            this.chkEnableDryContact2 = new System.Windows.Forms.CheckBox();
            this.chkEnableDryContact1 = new System.Windows.Forms.CheckBox();
            this.grpCommand = new System.Windows.Forms.GroupBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.txtCommand_To = new System.Windows.Forms.TextBox();
            this.lblCommand_To = new System.Windows.Forms.Label();
            this.txtCommand_From = new System.Windows.Forms.TextBox();
            this.lblCommand_From = new System.Windows.Forms.Label();
            this.dgvCommandsOfCurrentDryContact = new System.Windows.Forms.DataGridView();
            this.colCommand_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommand_SubnetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommand_DeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommand_TypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommand_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommand_Parameter1ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommand_Parameter1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommand_Parameter2ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommand_Parameter2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommand_Parameter3ID_High = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommand_Parameter3ID_Low = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommand_Parameter3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpDryContactInformation = new System.Windows.Forms.GroupBox();
            this.lblEdit = new System.Windows.Forms.Label();
            this.dgvDryContactInformation = new System.Windows.Forms.DataGridView();
            this.colNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMode_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkType = new System.Windows.Forms.CheckBox();
            this.chkMode = new System.Windows.Forms.CheckBox();
            this.chkRemark = new System.Windows.Forms.CheckBox();
            this.chkDelay = new System.Windows.Forms.CheckBox();
            this.grpProductPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProductPicture)).BeginInit();
            this.grpDeviceInformation.SuspendLayout();
            this.tbcDevice.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVersion)).BeginInit();
            this.tpChannel.SuspendLayout();
            this.cmsChannel.SuspendLayout();
            this.grpChannel.SuspendLayout();
            this.grpRelay_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProtection_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSwitchingOn_2)).BeginInit();
            this.grpRelay_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProtection_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSwitchingOn_1)).BeginInit();
            this.grpDimmer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHigherLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowerLimit)).BeginInit();
            this.tpScene.SuspendLayout();
            this.grpScene_Channel.SuspendLayout();
            this.grpScene_Relay_2.SuspendLayout();
            this.grpScene_Relay_1.SuspendLayout();
            this.grpScene_Dimmer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScene_Dimmer_Intensity)).BeginInit();
            this.grpScene_Resume.SuspendLayout();
            this.grpScene_Information.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNormal)).BeginInit();
            this.grpScene_Modification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScene)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSceneNO_To)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSceneNO_From)).BeginInit();
            this.tpDryContact.SuspendLayout();
            this.cmsDryContact.SuspendLayout();
            this.grpEnableDryContact.SuspendLayout();
            this.grpCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommandsOfCurrentDryContact)).BeginInit();
            this.grpDryContactInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDryContactInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // picProductPicture
            // 
            this.picProductPicture.Image = ((System.Drawing.Image)(resources.GetObject("picProductPicture.Image")));
            // 
            // tbcDevice
            // 
            this.tbcDevice.Controls.Add(this.tpChannel);
            this.tbcDevice.Controls.Add(this.tpScene);
            this.tbcDevice.Controls.Add(this.tpDryContact);
            this.tbcDevice.Controls.SetChildIndex(this.tpDryContact, 0);
            this.tbcDevice.Controls.SetChildIndex(this.tpScene, 0);
            this.tbcDevice.Controls.SetChildIndex(this.tpChannel, 0);
            this.tbcDevice.Controls.SetChildIndex(this.tpGeneral, 0);
            // 
            // nyiApplication
            // 
            this.nyiApplication.Text = "1D1R";
            // 
            // tpChannel
            // 
            this.tpChannel.ContextMenuStrip = this.cmsChannel;
            this.tpChannel.Controls.Add(this.grpChannel);
            this.tpChannel.Location = new System.Drawing.Point(4, 22);
            this.tpChannel.Name = "tpChannel";
            this.tpChannel.Padding = new System.Windows.Forms.Padding(3);
            this.tpChannel.Size = new System.Drawing.Size(583, 416);
            this.tpChannel.TabIndex = 1;
            this.tpChannel.Text = "Channel";
            this.tpChannel.UseVisualStyleBackColor = true;
            // 
            // cmsChannel
            // 
            this.cmsChannel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRefresh_Dimmer_LowerLimit,
            this.tsmRefresh_Dimmer_HigherLimit,
            this.tsmRefresh_Dimmer_Remark,
            this.tsmRefresh_Dimmer,
            this.toolStripSeparator1,
            this.tsmRefresh_Relay_SwitchingOn,
            this.tsmRefresh_Relay_Protection,
            this.tsmRefresh_Relay_Remark,
            this.tsmRefresh_Relay,
            this.toolStripSeparator2,
            this.tsmRefresh_All});
            this.cmsChannel.Name = "cmsDryContact";
            this.cmsChannel.Size = new System.Drawing.Size(271, 214);
            // 
            // tsmRefresh_Dimmer_LowerLimit
            // 
            this.tsmRefresh_Dimmer_LowerLimit.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_Dimmer_LowerLimit.Image")));
            this.tsmRefresh_Dimmer_LowerLimit.Name = "tsmRefresh_Dimmer_LowerLimit";
            this.tsmRefresh_Dimmer_LowerLimit.Size = new System.Drawing.Size(270, 22);
            this.tsmRefresh_Dimmer_LowerLimit.Text = "Refresh Dimmer Lower Limit";
            // 
            // tsmRefresh_Dimmer_HigherLimit
            // 
            this.tsmRefresh_Dimmer_HigherLimit.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_Dimmer_HigherLimit.Image")));
            this.tsmRefresh_Dimmer_HigherLimit.Name = "tsmRefresh_Dimmer_HigherLimit";
            this.tsmRefresh_Dimmer_HigherLimit.Size = new System.Drawing.Size(270, 22);
            this.tsmRefresh_Dimmer_HigherLimit.Text = "Refresh Dimmer Higher Limit";
            // 
            // tsmRefresh_Dimmer_Remark
            // 
            this.tsmRefresh_Dimmer_Remark.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_Dimmer_Remark.Image")));
            this.tsmRefresh_Dimmer_Remark.Name = "tsmRefresh_Dimmer_Remark";
            this.tsmRefresh_Dimmer_Remark.Size = new System.Drawing.Size(270, 22);
            this.tsmRefresh_Dimmer_Remark.Text = "Refresh Dimmer Remark";
            // 
            // tsmRefresh_Dimmer
            // 
            this.tsmRefresh_Dimmer.ForeColor = System.Drawing.Color.Red;
            this.tsmRefresh_Dimmer.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_Dimmer.Image")));
            this.tsmRefresh_Dimmer.Name = "tsmRefresh_Dimmer";
            this.tsmRefresh_Dimmer.Size = new System.Drawing.Size(270, 22);
            this.tsmRefresh_Dimmer.Text = "Refresh Dimmer";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(267, 6);
            // 
            // tsmRefresh_Relay_SwitchingOn
            // 
            this.tsmRefresh_Relay_SwitchingOn.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_Relay_SwitchingOn.Image")));
            this.tsmRefresh_Relay_SwitchingOn.Name = "tsmRefresh_Relay_SwitchingOn";
            this.tsmRefresh_Relay_SwitchingOn.Size = new System.Drawing.Size(270, 22);
            this.tsmRefresh_Relay_SwitchingOn.Text = "Refresh Relay Switching On Delay";
            // 
            // tsmRefresh_Relay_Protection
            // 
            this.tsmRefresh_Relay_Protection.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_Relay_Protection.Image")));
            this.tsmRefresh_Relay_Protection.Name = "tsmRefresh_Relay_Protection";
            this.tsmRefresh_Relay_Protection.Size = new System.Drawing.Size(270, 22);
            this.tsmRefresh_Relay_Protection.Text = "Refresh Relay Protection Delay";
            // 
            // tsmRefresh_Relay_Remark
            // 
            this.tsmRefresh_Relay_Remark.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_Relay_Remark.Image")));
            this.tsmRefresh_Relay_Remark.Name = "tsmRefresh_Relay_Remark";
            this.tsmRefresh_Relay_Remark.Size = new System.Drawing.Size(270, 22);
            this.tsmRefresh_Relay_Remark.Text = "Refresh Relay Remark";
            // 
            // tsmRefresh_Relay
            // 
            this.tsmRefresh_Relay.ForeColor = System.Drawing.Color.Red;
            this.tsmRefresh_Relay.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_Relay.Image")));
            this.tsmRefresh_Relay.Name = "tsmRefresh_Relay";
            this.tsmRefresh_Relay.Size = new System.Drawing.Size(270, 22);
            this.tsmRefresh_Relay.Text = "Refresh Relay";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(267, 6);
            // 
            // tsmRefresh_All
            // 
            this.tsmRefresh_All.ForeColor = System.Drawing.Color.Red;
            this.tsmRefresh_All.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_All.Image")));
            this.tsmRefresh_All.Name = "tsmRefresh_All";
            this.tsmRefresh_All.Size = new System.Drawing.Size(270, 22);
            this.tsmRefresh_All.Text = "Refresh All Of Them";
            // 
            // grpChannel
            // 
            this.grpChannel.Controls.Add(this.grpRelay_2);
            this.grpChannel.Controls.Add(this.grpRelay_1);
            this.grpChannel.Controls.Add(this.grpDimmer);
            this.grpChannel.Location = new System.Drawing.Point(6, 6);
            this.grpChannel.Name = "grpChannel";
            this.grpChannel.Size = new System.Drawing.Size(571, 404);
            this.grpChannel.TabIndex = 0;
            this.grpChannel.TabStop = false;
            this.grpChannel.Text = "Channel Information";
            // 
            // grpRelay_2
            // 
            this.grpRelay_2.Controls.Add(this.btnSave_Protection_2);
            this.grpRelay_2.Controls.Add(this.btnSave_SwitchingOn_2);
            this.grpRelay_2.Controls.Add(this.nudProtection_2);
            this.grpRelay_2.Controls.Add(this.lblDelay_Protection_2);
            this.grpRelay_2.Controls.Add(this.nudSwitchingOn_2);
            this.grpRelay_2.Controls.Add(this.lblDelay_SwitchingOn_2);
            this.grpRelay_2.Controls.Add(this.btnSave_Remark_Relay_2);
            this.grpRelay_2.Controls.Add(this.txtRemark_Relay_2);
            this.grpRelay_2.Controls.Add(this.lblRemark_Relay_2);
            this.grpRelay_2.Location = new System.Drawing.Point(6, 276);
            this.grpRelay_2.Name = "grpRelay_2";
            this.grpRelay_2.Size = new System.Drawing.Size(559, 122);
            this.grpRelay_2.TabIndex = 2;
            this.grpRelay_2.TabStop = false;
            this.grpRelay_2.Text = "Relay - 2";
            // 
            // btnSave_Protection_2
            // 
            this.btnSave_Protection_2.Location = new System.Drawing.Point(478, 44);
            this.btnSave_Protection_2.Name = "btnSave_Protection_2";
            this.btnSave_Protection_2.Size = new System.Drawing.Size(75, 23);
            this.btnSave_Protection_2.TabIndex = 9;
            this.btnSave_Protection_2.TabStop = false;
            this.btnSave_Protection_2.Text = "Save";
            this.btnSave_Protection_2.UseVisualStyleBackColor = true;
            // 
            // btnSave_SwitchingOn_2
            // 
            this.btnSave_SwitchingOn_2.Location = new System.Drawing.Point(478, 17);
            this.btnSave_SwitchingOn_2.Name = "btnSave_SwitchingOn_2";
            this.btnSave_SwitchingOn_2.Size = new System.Drawing.Size(75, 23);
            this.btnSave_SwitchingOn_2.TabIndex = 3;
            this.btnSave_SwitchingOn_2.TabStop = false;
            this.btnSave_SwitchingOn_2.Text = "Save";
            this.btnSave_SwitchingOn_2.UseVisualStyleBackColor = true;
            // 
            // nudProtection_2
            // 
            this.nudProtection_2.Location = new System.Drawing.Point(188, 47);
            this.nudProtection_2.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudProtection_2.Name = "nudProtection_2";
            this.nudProtection_2.Size = new System.Drawing.Size(284, 21);
            this.nudProtection_2.TabIndex = 1;
            this.nudProtection_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDelay_Protection_2
            // 
            this.lblDelay_Protection_2.AutoSize = true;
            this.lblDelay_Protection_2.Location = new System.Drawing.Point(6, 49);
            this.lblDelay_Protection_2.Name = "lblDelay_Protection_2";
            this.lblDelay_Protection_2.Size = new System.Drawing.Size(149, 12);
            this.lblDelay_Protection_2.TabIndex = 8;
            this.lblDelay_Protection_2.Text = "Protection Delay (mins):";
            // 
            // nudSwitchingOn_2
            // 
            this.nudSwitchingOn_2.DecimalPlaces = 1;
            this.nudSwitchingOn_2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudSwitchingOn_2.Location = new System.Drawing.Point(188, 20);
            this.nudSwitchingOn_2.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudSwitchingOn_2.Name = "nudSwitchingOn_2";
            this.nudSwitchingOn_2.Size = new System.Drawing.Size(284, 21);
            this.nudSwitchingOn_2.TabIndex = 0;
            this.nudSwitchingOn_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDelay_SwitchingOn_2
            // 
            this.lblDelay_SwitchingOn_2.AutoSize = true;
            this.lblDelay_SwitchingOn_2.Location = new System.Drawing.Point(6, 22);
            this.lblDelay_SwitchingOn_2.Name = "lblDelay_SwitchingOn_2";
            this.lblDelay_SwitchingOn_2.Size = new System.Drawing.Size(143, 12);
            this.lblDelay_SwitchingOn_2.TabIndex = 6;
            this.lblDelay_SwitchingOn_2.Text = "Switching On Delay (s):";
            // 
            // btnSave_Remark_Relay_2
            // 
            this.btnSave_Remark_Relay_2.Location = new System.Drawing.Point(478, 72);
            this.btnSave_Remark_Relay_2.Name = "btnSave_Remark_Relay_2";
            this.btnSave_Remark_Relay_2.Size = new System.Drawing.Size(75, 23);
            this.btnSave_Remark_Relay_2.TabIndex = 4;
            this.btnSave_Remark_Relay_2.TabStop = false;
            this.btnSave_Remark_Relay_2.Text = "Save";
            this.btnSave_Remark_Relay_2.UseVisualStyleBackColor = true;
            // 
            // txtRemark_Relay_2
            // 
            this.txtRemark_Relay_2.Location = new System.Drawing.Point(188, 74);
            this.txtRemark_Relay_2.MaxLength = 20;
            this.txtRemark_Relay_2.Multiline = true;
            this.txtRemark_Relay_2.Name = "txtRemark_Relay_2";
            this.txtRemark_Relay_2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark_Relay_2.Size = new System.Drawing.Size(284, 42);
            this.txtRemark_Relay_2.TabIndex = 2;
            // 
            // lblRemark_Relay_2
            // 
            this.lblRemark_Relay_2.AutoSize = true;
            this.lblRemark_Relay_2.Location = new System.Drawing.Point(6, 77);
            this.lblRemark_Relay_2.Name = "lblRemark_Relay_2";
            this.lblRemark_Relay_2.Size = new System.Drawing.Size(47, 12);
            this.lblRemark_Relay_2.TabIndex = 3;
            this.lblRemark_Relay_2.Text = "Remark:";
            // 
            // grpRelay_1
            // 
            this.grpRelay_1.Controls.Add(this.btnSave_Protection_1);
            this.grpRelay_1.Controls.Add(this.btnSave_SwitchingOn_1);
            this.grpRelay_1.Controls.Add(this.nudProtection_1);
            this.grpRelay_1.Controls.Add(this.lblDelay_Protection_1);
            this.grpRelay_1.Controls.Add(this.nudSwitchingOn_1);
            this.grpRelay_1.Controls.Add(this.lblDelay_SwitchingOn_1);
            this.grpRelay_1.Controls.Add(this.btnSave_Remark_Relay_1);
            this.grpRelay_1.Controls.Add(this.txtRemark_Relay_1);
            this.grpRelay_1.Controls.Add(this.lblRemark_Relay_1);
            this.grpRelay_1.Location = new System.Drawing.Point(6, 148);
            this.grpRelay_1.Name = "grpRelay_1";
            this.grpRelay_1.Size = new System.Drawing.Size(559, 122);
            this.grpRelay_1.TabIndex = 1;
            this.grpRelay_1.TabStop = false;
            this.grpRelay_1.Text = "Relay - 1";
            // 
            // btnSave_Protection_1
            // 
            this.btnSave_Protection_1.Location = new System.Drawing.Point(478, 44);
            this.btnSave_Protection_1.Name = "btnSave_Protection_1";
            this.btnSave_Protection_1.Size = new System.Drawing.Size(75, 23);
            this.btnSave_Protection_1.TabIndex = 9;
            this.btnSave_Protection_1.TabStop = false;
            this.btnSave_Protection_1.Text = "Save";
            this.btnSave_Protection_1.UseVisualStyleBackColor = true;
            // 
            // btnSave_SwitchingOn_1
            // 
            this.btnSave_SwitchingOn_1.Location = new System.Drawing.Point(478, 17);
            this.btnSave_SwitchingOn_1.Name = "btnSave_SwitchingOn_1";
            this.btnSave_SwitchingOn_1.Size = new System.Drawing.Size(75, 23);
            this.btnSave_SwitchingOn_1.TabIndex = 3;
            this.btnSave_SwitchingOn_1.TabStop = false;
            this.btnSave_SwitchingOn_1.Text = "Save";
            this.btnSave_SwitchingOn_1.UseVisualStyleBackColor = true;
            // 
            // nudProtection_1
            // 
            this.nudProtection_1.Location = new System.Drawing.Point(188, 47);
            this.nudProtection_1.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudProtection_1.Name = "nudProtection_1";
            this.nudProtection_1.Size = new System.Drawing.Size(284, 21);
            this.nudProtection_1.TabIndex = 1;
            this.nudProtection_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDelay_Protection_1
            // 
            this.lblDelay_Protection_1.AutoSize = true;
            this.lblDelay_Protection_1.Location = new System.Drawing.Point(6, 49);
            this.lblDelay_Protection_1.Name = "lblDelay_Protection_1";
            this.lblDelay_Protection_1.Size = new System.Drawing.Size(149, 12);
            this.lblDelay_Protection_1.TabIndex = 8;
            this.lblDelay_Protection_1.Text = "Protection Delay (mins):";
            // 
            // nudSwitchingOn_1
            // 
            this.nudSwitchingOn_1.DecimalPlaces = 1;
            this.nudSwitchingOn_1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudSwitchingOn_1.Location = new System.Drawing.Point(188, 20);
            this.nudSwitchingOn_1.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudSwitchingOn_1.Name = "nudSwitchingOn_1";
            this.nudSwitchingOn_1.Size = new System.Drawing.Size(284, 21);
            this.nudSwitchingOn_1.TabIndex = 0;
            this.nudSwitchingOn_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDelay_SwitchingOn_1
            // 
            this.lblDelay_SwitchingOn_1.AutoSize = true;
            this.lblDelay_SwitchingOn_1.Location = new System.Drawing.Point(6, 22);
            this.lblDelay_SwitchingOn_1.Name = "lblDelay_SwitchingOn_1";
            this.lblDelay_SwitchingOn_1.Size = new System.Drawing.Size(143, 12);
            this.lblDelay_SwitchingOn_1.TabIndex = 6;
            this.lblDelay_SwitchingOn_1.Text = "Switching On Delay (s):";
            // 
            // btnSave_Remark_Relay_1
            // 
            this.btnSave_Remark_Relay_1.Location = new System.Drawing.Point(478, 72);
            this.btnSave_Remark_Relay_1.Name = "btnSave_Remark_Relay_1";
            this.btnSave_Remark_Relay_1.Size = new System.Drawing.Size(75, 23);
            this.btnSave_Remark_Relay_1.TabIndex = 4;
            this.btnSave_Remark_Relay_1.TabStop = false;
            this.btnSave_Remark_Relay_1.Text = "Save";
            this.btnSave_Remark_Relay_1.UseVisualStyleBackColor = true;
            // 
            // txtRemark_Relay_1
            // 
            this.txtRemark_Relay_1.Location = new System.Drawing.Point(188, 74);
            this.txtRemark_Relay_1.MaxLength = 20;
            this.txtRemark_Relay_1.Multiline = true;
            this.txtRemark_Relay_1.Name = "txtRemark_Relay_1";
            this.txtRemark_Relay_1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark_Relay_1.Size = new System.Drawing.Size(284, 42);
            this.txtRemark_Relay_1.TabIndex = 2;
            // 
            // lblRemark_Relay_1
            // 
            this.lblRemark_Relay_1.AutoSize = true;
            this.lblRemark_Relay_1.Location = new System.Drawing.Point(6, 77);
            this.lblRemark_Relay_1.Name = "lblRemark_Relay_1";
            this.lblRemark_Relay_1.Size = new System.Drawing.Size(47, 12);
            this.lblRemark_Relay_1.TabIndex = 3;
            this.lblRemark_Relay_1.Text = "Remark:";
            // 
            // grpDimmer
            // 
            this.grpDimmer.Controls.Add(this.btnSave_LowerLimit_HigherLimit);
            this.grpDimmer.Controls.Add(this.nudHigherLimit);
            this.grpDimmer.Controls.Add(this.lblHigherLimit);
            this.grpDimmer.Controls.Add(this.nudLowerLimit);
            this.grpDimmer.Controls.Add(this.lblLowerLimit);
            this.grpDimmer.Controls.Add(this.btnSave_Remark_Dimmer);
            this.grpDimmer.Controls.Add(this.txtRemark_Dimmer);
            this.grpDimmer.Controls.Add(this.lblRemark_Dimmer);
            this.grpDimmer.Location = new System.Drawing.Point(6, 20);
            this.grpDimmer.Name = "grpDimmer";
            this.grpDimmer.Size = new System.Drawing.Size(559, 122);
            this.grpDimmer.TabIndex = 0;
            this.grpDimmer.TabStop = false;
            this.grpDimmer.Text = "Dimmer";
            // 
            // btnSave_LowerLimit_HigherLimit
            // 
            this.btnSave_LowerLimit_HigherLimit.Location = new System.Drawing.Point(478, 17);
            this.btnSave_LowerLimit_HigherLimit.Name = "btnSave_LowerLimit_HigherLimit";
            this.btnSave_LowerLimit_HigherLimit.Size = new System.Drawing.Size(75, 23);
            this.btnSave_LowerLimit_HigherLimit.TabIndex = 3;
            this.btnSave_LowerLimit_HigherLimit.TabStop = false;
            this.btnSave_LowerLimit_HigherLimit.Text = "Save";
            this.btnSave_LowerLimit_HigherLimit.UseVisualStyleBackColor = true;
            // 
            // nudHigherLimit
            // 
            this.nudHigherLimit.Location = new System.Drawing.Point(188, 47);
            this.nudHigherLimit.Name = "nudHigherLimit";
            this.nudHigherLimit.Size = new System.Drawing.Size(284, 21);
            this.nudHigherLimit.TabIndex = 1;
            this.nudHigherLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudHigherLimit.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblHigherLimit
            // 
            this.lblHigherLimit.AutoSize = true;
            this.lblHigherLimit.Location = new System.Drawing.Point(6, 49);
            this.lblHigherLimit.Name = "lblHigherLimit";
            this.lblHigherLimit.Size = new System.Drawing.Size(83, 12);
            this.lblHigherLimit.TabIndex = 8;
            this.lblHigherLimit.Text = "Higher Limit:";
            // 
            // nudLowerLimit
            // 
            this.nudLowerLimit.Location = new System.Drawing.Point(188, 20);
            this.nudLowerLimit.Name = "nudLowerLimit";
            this.nudLowerLimit.Size = new System.Drawing.Size(284, 21);
            this.nudLowerLimit.TabIndex = 0;
            this.nudLowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLowerLimit
            // 
            this.lblLowerLimit.AutoSize = true;
            this.lblLowerLimit.Location = new System.Drawing.Point(6, 22);
            this.lblLowerLimit.Name = "lblLowerLimit";
            this.lblLowerLimit.Size = new System.Drawing.Size(77, 12);
            this.lblLowerLimit.TabIndex = 6;
            this.lblLowerLimit.Text = "Lower Limit:";
            // 
            // btnSave_Remark_Dimmer
            // 
            this.btnSave_Remark_Dimmer.Location = new System.Drawing.Point(478, 72);
            this.btnSave_Remark_Dimmer.Name = "btnSave_Remark_Dimmer";
            this.btnSave_Remark_Dimmer.Size = new System.Drawing.Size(75, 23);
            this.btnSave_Remark_Dimmer.TabIndex = 4;
            this.btnSave_Remark_Dimmer.TabStop = false;
            this.btnSave_Remark_Dimmer.Text = "Save";
            this.btnSave_Remark_Dimmer.UseVisualStyleBackColor = true;
            // 
            // txtRemark_Dimmer
            // 
            this.txtRemark_Dimmer.Location = new System.Drawing.Point(188, 74);
            this.txtRemark_Dimmer.MaxLength = 20;
            this.txtRemark_Dimmer.Multiline = true;
            this.txtRemark_Dimmer.Name = "txtRemark_Dimmer";
            this.txtRemark_Dimmer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark_Dimmer.Size = new System.Drawing.Size(284, 42);
            this.txtRemark_Dimmer.TabIndex = 2;
            // 
            // lblRemark_Dimmer
            // 
            this.lblRemark_Dimmer.AutoSize = true;
            this.lblRemark_Dimmer.Location = new System.Drawing.Point(6, 77);
            this.lblRemark_Dimmer.Name = "lblRemark_Dimmer";
            this.lblRemark_Dimmer.Size = new System.Drawing.Size(47, 12);
            this.lblRemark_Dimmer.TabIndex = 3;
            this.lblRemark_Dimmer.Text = "Remark:";
            // 
            // tpScene
            // 
            this.tpScene.Controls.Add(this.grpScene_Channel);
            this.tpScene.Controls.Add(this.grpScene_Resume);
            this.tpScene.Controls.Add(this.grpScene_Information);
            this.tpScene.Location = new System.Drawing.Point(4, 22);
            this.tpScene.Name = "tpScene";
            this.tpScene.Padding = new System.Windows.Forms.Padding(3);
            this.tpScene.Size = new System.Drawing.Size(583, 416);
            this.tpScene.TabIndex = 2;
            this.tpScene.Text = "Scene";
            this.tpScene.UseVisualStyleBackColor = true;
            // 
            // grpScene_Channel
            // 
            this.grpScene_Channel.Controls.Add(this.grpScene_Relay_2);
            this.grpScene_Channel.Controls.Add(this.grpScene_Relay_1);
            this.grpScene_Channel.Controls.Add(this.grpScene_Dimmer);
            this.grpScene_Channel.Location = new System.Drawing.Point(470, 59);
            this.grpScene_Channel.Name = "grpScene_Channel";
            this.grpScene_Channel.Size = new System.Drawing.Size(519, 323);
            this.grpScene_Channel.TabIndex = 6;
            this.grpScene_Channel.TabStop = false;
            this.grpScene_Channel.Text = "Channel Information";
            // 
            // grpScene_Relay_2
            // 
            this.grpScene_Relay_2.Controls.Add(this.cboScene_Relay_ONOFFStatus_2);
            this.grpScene_Relay_2.Controls.Add(this.btnSave_Scene_Relay_ONOFFStatus_2);
            this.grpScene_Relay_2.Controls.Add(this.lblScene_Relay_ONOFFStatus_2);
            this.grpScene_Relay_2.Controls.Add(this.txtScene_Relay_Remark_2);
            this.grpScene_Relay_2.Controls.Add(this.lblScene_Relay_Remark_2);
            this.grpScene_Relay_2.Location = new System.Drawing.Point(6, 222);
            this.grpScene_Relay_2.Name = "grpScene_Relay_2";
            this.grpScene_Relay_2.Size = new System.Drawing.Size(507, 95);
            this.grpScene_Relay_2.TabIndex = 3;
            this.grpScene_Relay_2.TabStop = false;
            this.grpScene_Relay_2.Text = "Relay - 2";
            // 
            // cboScene_Relay_ONOFFStatus_2
            // 
            this.cboScene_Relay_ONOFFStatus_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScene_Relay_ONOFFStatus_2.FormattingEnabled = true;
            this.cboScene_Relay_ONOFFStatus_2.Location = new System.Drawing.Point(161, 19);
            this.cboScene_Relay_ONOFFStatus_2.Name = "cboScene_Relay_ONOFFStatus_2";
            this.cboScene_Relay_ONOFFStatus_2.Size = new System.Drawing.Size(259, 20);
            this.cboScene_Relay_ONOFFStatus_2.TabIndex = 7;
            // 
            // btnSave_Scene_Relay_ONOFFStatus_2
            // 
            this.btnSave_Scene_Relay_ONOFFStatus_2.Location = new System.Drawing.Point(426, 17);
            this.btnSave_Scene_Relay_ONOFFStatus_2.Name = "btnSave_Scene_Relay_ONOFFStatus_2";
            this.btnSave_Scene_Relay_ONOFFStatus_2.Size = new System.Drawing.Size(75, 23);
            this.btnSave_Scene_Relay_ONOFFStatus_2.TabIndex = 3;
            this.btnSave_Scene_Relay_ONOFFStatus_2.TabStop = false;
            this.btnSave_Scene_Relay_ONOFFStatus_2.Text = "Save";
            this.btnSave_Scene_Relay_ONOFFStatus_2.UseVisualStyleBackColor = true;
            // 
            // lblScene_Relay_ONOFFStatus_2
            // 
            this.lblScene_Relay_ONOFFStatus_2.AutoSize = true;
            this.lblScene_Relay_ONOFFStatus_2.Location = new System.Drawing.Point(6, 22);
            this.lblScene_Relay_ONOFFStatus_2.Name = "lblScene_Relay_ONOFFStatus_2";
            this.lblScene_Relay_ONOFFStatus_2.Size = new System.Drawing.Size(89, 12);
            this.lblScene_Relay_ONOFFStatus_2.TabIndex = 6;
            this.lblScene_Relay_ONOFFStatus_2.Text = "ON/OFF Status:";
            // 
            // txtScene_Relay_Remark_2
            // 
            this.txtScene_Relay_Remark_2.BackColor = System.Drawing.SystemColors.Info;
            this.txtScene_Relay_Remark_2.Location = new System.Drawing.Point(161, 47);
            this.txtScene_Relay_Remark_2.MaxLength = 20;
            this.txtScene_Relay_Remark_2.Multiline = true;
            this.txtScene_Relay_Remark_2.Name = "txtScene_Relay_Remark_2";
            this.txtScene_Relay_Remark_2.ReadOnly = true;
            this.txtScene_Relay_Remark_2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtScene_Relay_Remark_2.Size = new System.Drawing.Size(259, 42);
            this.txtScene_Relay_Remark_2.TabIndex = 2;
            // 
            // lblScene_Relay_Remark_2
            // 
            this.lblScene_Relay_Remark_2.AutoSize = true;
            this.lblScene_Relay_Remark_2.Location = new System.Drawing.Point(6, 50);
            this.lblScene_Relay_Remark_2.Name = "lblScene_Relay_Remark_2";
            this.lblScene_Relay_Remark_2.Size = new System.Drawing.Size(47, 12);
            this.lblScene_Relay_Remark_2.TabIndex = 3;
            this.lblScene_Relay_Remark_2.Text = "Remark:";
            // 
            // grpScene_Relay_1
            // 
            this.grpScene_Relay_1.Controls.Add(this.cboScene_Relay_ONOFFStatus_1);
            this.grpScene_Relay_1.Controls.Add(this.btnSave_Scene_Relay_ONOFFStatus_1);
            this.grpScene_Relay_1.Controls.Add(this.lblScene_Relay_ONOFFStatus_1);
            this.grpScene_Relay_1.Controls.Add(this.txtScene_Relay_Remark_1);
            this.grpScene_Relay_1.Controls.Add(this.lblScene_Relay_Remark_1);
            this.grpScene_Relay_1.Location = new System.Drawing.Point(6, 121);
            this.grpScene_Relay_1.Name = "grpScene_Relay_1";
            this.grpScene_Relay_1.Size = new System.Drawing.Size(507, 95);
            this.grpScene_Relay_1.TabIndex = 2;
            this.grpScene_Relay_1.TabStop = false;
            this.grpScene_Relay_1.Text = "Relay - 1";
            // 
            // cboScene_Relay_ONOFFStatus_1
            // 
            this.cboScene_Relay_ONOFFStatus_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScene_Relay_ONOFFStatus_1.FormattingEnabled = true;
            this.cboScene_Relay_ONOFFStatus_1.Location = new System.Drawing.Point(161, 19);
            this.cboScene_Relay_ONOFFStatus_1.Name = "cboScene_Relay_ONOFFStatus_1";
            this.cboScene_Relay_ONOFFStatus_1.Size = new System.Drawing.Size(259, 20);
            this.cboScene_Relay_ONOFFStatus_1.TabIndex = 7;
            // 
            // btnSave_Scene_Relay_ONOFFStatus_1
            // 
            this.btnSave_Scene_Relay_ONOFFStatus_1.Location = new System.Drawing.Point(426, 17);
            this.btnSave_Scene_Relay_ONOFFStatus_1.Name = "btnSave_Scene_Relay_ONOFFStatus_1";
            this.btnSave_Scene_Relay_ONOFFStatus_1.Size = new System.Drawing.Size(75, 23);
            this.btnSave_Scene_Relay_ONOFFStatus_1.TabIndex = 3;
            this.btnSave_Scene_Relay_ONOFFStatus_1.TabStop = false;
            this.btnSave_Scene_Relay_ONOFFStatus_1.Text = "Save";
            this.btnSave_Scene_Relay_ONOFFStatus_1.UseVisualStyleBackColor = true;
            // 
            // lblScene_Relay_ONOFFStatus_1
            // 
            this.lblScene_Relay_ONOFFStatus_1.AutoSize = true;
            this.lblScene_Relay_ONOFFStatus_1.Location = new System.Drawing.Point(6, 22);
            this.lblScene_Relay_ONOFFStatus_1.Name = "lblScene_Relay_ONOFFStatus_1";
            this.lblScene_Relay_ONOFFStatus_1.Size = new System.Drawing.Size(89, 12);
            this.lblScene_Relay_ONOFFStatus_1.TabIndex = 6;
            this.lblScene_Relay_ONOFFStatus_1.Text = "ON/OFF Status:";
            // 
            // txtScene_Relay_Remark_1
            // 
            this.txtScene_Relay_Remark_1.BackColor = System.Drawing.SystemColors.Info;
            this.txtScene_Relay_Remark_1.Location = new System.Drawing.Point(161, 47);
            this.txtScene_Relay_Remark_1.MaxLength = 20;
            this.txtScene_Relay_Remark_1.Multiline = true;
            this.txtScene_Relay_Remark_1.Name = "txtScene_Relay_Remark_1";
            this.txtScene_Relay_Remark_1.ReadOnly = true;
            this.txtScene_Relay_Remark_1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtScene_Relay_Remark_1.Size = new System.Drawing.Size(259, 42);
            this.txtScene_Relay_Remark_1.TabIndex = 2;
            // 
            // lblScene_Relay_Remark_1
            // 
            this.lblScene_Relay_Remark_1.AutoSize = true;
            this.lblScene_Relay_Remark_1.Location = new System.Drawing.Point(6, 50);
            this.lblScene_Relay_Remark_1.Name = "lblScene_Relay_Remark_1";
            this.lblScene_Relay_Remark_1.Size = new System.Drawing.Size(47, 12);
            this.lblScene_Relay_Remark_1.TabIndex = 3;
            this.lblScene_Relay_Remark_1.Text = "Remark:";
            // 
            // grpScene_Dimmer
            // 
            this.grpScene_Dimmer.Controls.Add(this.hsbScene_Dimmer_Intensity);
            this.grpScene_Dimmer.Controls.Add(this.btnSave_Scene_Dimmer_Intensity);
            this.grpScene_Dimmer.Controls.Add(this.nudScene_Dimmer_Intensity);
            this.grpScene_Dimmer.Controls.Add(this.lblScene_Dimmer_Intensity);
            this.grpScene_Dimmer.Controls.Add(this.txtScene_Dimmer_Remark);
            this.grpScene_Dimmer.Controls.Add(this.lblScene_Dimmer_Remark);
            this.grpScene_Dimmer.Location = new System.Drawing.Point(6, 20);
            this.grpScene_Dimmer.Name = "grpScene_Dimmer";
            this.grpScene_Dimmer.Size = new System.Drawing.Size(507, 95);
            this.grpScene_Dimmer.TabIndex = 1;
            this.grpScene_Dimmer.TabStop = false;
            this.grpScene_Dimmer.Text = "Dimmer";
            // 
            // hsbScene_Dimmer_Intensity
            // 
            this.hsbScene_Dimmer_Intensity.Location = new System.Drawing.Point(227, 20);
            this.hsbScene_Dimmer_Intensity.Maximum = 109;
            this.hsbScene_Dimmer_Intensity.Name = "hsbScene_Dimmer_Intensity";
            this.hsbScene_Dimmer_Intensity.Size = new System.Drawing.Size(193, 21);
            this.hsbScene_Dimmer_Intensity.TabIndex = 7;
            // 
            // btnSave_Scene_Dimmer_Intensity
            // 
            this.btnSave_Scene_Dimmer_Intensity.Location = new System.Drawing.Point(426, 17);
            this.btnSave_Scene_Dimmer_Intensity.Name = "btnSave_Scene_Dimmer_Intensity";
            this.btnSave_Scene_Dimmer_Intensity.Size = new System.Drawing.Size(75, 23);
            this.btnSave_Scene_Dimmer_Intensity.TabIndex = 3;
            this.btnSave_Scene_Dimmer_Intensity.TabStop = false;
            this.btnSave_Scene_Dimmer_Intensity.Text = "Save";
            this.btnSave_Scene_Dimmer_Intensity.UseVisualStyleBackColor = true;
            // 
            // nudScene_Dimmer_Intensity
            // 
            this.nudScene_Dimmer_Intensity.Location = new System.Drawing.Point(161, 20);
            this.nudScene_Dimmer_Intensity.Name = "nudScene_Dimmer_Intensity";
            this.nudScene_Dimmer_Intensity.Size = new System.Drawing.Size(60, 21);
            this.nudScene_Dimmer_Intensity.TabIndex = 0;
            this.nudScene_Dimmer_Intensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblScene_Dimmer_Intensity
            // 
            this.lblScene_Dimmer_Intensity.AutoSize = true;
            this.lblScene_Dimmer_Intensity.Location = new System.Drawing.Point(6, 22);
            this.lblScene_Dimmer_Intensity.Name = "lblScene_Dimmer_Intensity";
            this.lblScene_Dimmer_Intensity.Size = new System.Drawing.Size(89, 12);
            this.lblScene_Dimmer_Intensity.TabIndex = 6;
            this.lblScene_Dimmer_Intensity.Text = "Intensity (%):";
            // 
            // txtScene_Dimmer_Remark
            // 
            this.txtScene_Dimmer_Remark.BackColor = System.Drawing.SystemColors.Info;
            this.txtScene_Dimmer_Remark.Location = new System.Drawing.Point(161, 47);
            this.txtScene_Dimmer_Remark.MaxLength = 20;
            this.txtScene_Dimmer_Remark.Multiline = true;
            this.txtScene_Dimmer_Remark.Name = "txtScene_Dimmer_Remark";
            this.txtScene_Dimmer_Remark.ReadOnly = true;
            this.txtScene_Dimmer_Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtScene_Dimmer_Remark.Size = new System.Drawing.Size(259, 42);
            this.txtScene_Dimmer_Remark.TabIndex = 2;
            // 
            // lblScene_Dimmer_Remark
            // 
            this.lblScene_Dimmer_Remark.AutoSize = true;
            this.lblScene_Dimmer_Remark.Location = new System.Drawing.Point(6, 50);
            this.lblScene_Dimmer_Remark.Name = "lblScene_Dimmer_Remark";
            this.lblScene_Dimmer_Remark.Size = new System.Drawing.Size(47, 12);
            this.lblScene_Dimmer_Remark.TabIndex = 3;
            this.lblScene_Dimmer_Remark.Text = "Remark:";
            // 
            // grpScene_Resume
            // 
            this.grpScene_Resume.Controls.Add(this.txtSceneNO);
            this.grpScene_Resume.Controls.Add(this.lblSceneNO);
            this.grpScene_Resume.Controls.Add(this.cboScene_Resume);
            this.grpScene_Resume.Controls.Add(this.btnSave_Scene_Resume);
            this.grpScene_Resume.Location = new System.Drawing.Point(470, 6);
            this.grpScene_Resume.Name = "grpScene_Resume";
            this.grpScene_Resume.Size = new System.Drawing.Size(519, 47);
            this.grpScene_Resume.TabIndex = 5;
            this.grpScene_Resume.TabStop = false;
            this.grpScene_Resume.Text = "Scene Resume When Power On";
            // 
            // txtSceneNO
            // 
            this.txtSceneNO.Location = new System.Drawing.Point(167, 20);
            this.txtSceneNO.Name = "txtSceneNO";
            this.txtSceneNO.Size = new System.Drawing.Size(60, 21);
            this.txtSceneNO.TabIndex = 13;
            this.txtSceneNO.Text = "0";
            this.txtSceneNO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSceneNO
            // 
            this.lblSceneNO.AutoSize = true;
            this.lblSceneNO.Location = new System.Drawing.Point(12, 23);
            this.lblSceneNO.Name = "lblSceneNO";
            this.lblSceneNO.Size = new System.Drawing.Size(65, 12);
            this.lblSceneNO.TabIndex = 12;
            this.lblSceneNO.Text = "Scene NO.:";
            // 
            // cboScene_Resume
            // 
            this.cboScene_Resume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScene_Resume.FormattingEnabled = true;
            this.cboScene_Resume.Location = new System.Drawing.Point(233, 20);
            this.cboScene_Resume.Name = "cboScene_Resume";
            this.cboScene_Resume.Size = new System.Drawing.Size(193, 20);
            this.cboScene_Resume.TabIndex = 11;
            // 
            // btnSave_Scene_Resume
            // 
            this.btnSave_Scene_Resume.Location = new System.Drawing.Point(432, 18);
            this.btnSave_Scene_Resume.Name = "btnSave_Scene_Resume";
            this.btnSave_Scene_Resume.Size = new System.Drawing.Size(75, 23);
            this.btnSave_Scene_Resume.TabIndex = 9;
            this.btnSave_Scene_Resume.TabStop = false;
            this.btnSave_Scene_Resume.Text = "Save";
            this.btnSave_Scene_Resume.UseVisualStyleBackColor = true;
            // 
            // grpScene_Information
            // 
            this.grpScene_Information.Controls.Add(this.picError);
            this.grpScene_Information.Controls.Add(this.picModify);
            this.grpScene_Information.Controls.Add(this.picNormal);
            this.grpScene_Information.Controls.Add(this.grpScene_Modification);
            this.grpScene_Information.Controls.Add(this.dgvScene);
            this.grpScene_Information.Controls.Add(this.btnRead_Scene);
            this.grpScene_Information.Controls.Add(this.lblSceneNO_From);
            this.grpScene_Information.Controls.Add(this.lblSceneNO_To);
            this.grpScene_Information.Controls.Add(this.nudSceneNO_To);
            this.grpScene_Information.Controls.Add(this.nudSceneNO_From);
            this.grpScene_Information.Location = new System.Drawing.Point(6, 6);
            this.grpScene_Information.Name = "grpScene_Information";
            this.grpScene_Information.Size = new System.Drawing.Size(458, 376);
            this.grpScene_Information.TabIndex = 4;
            this.grpScene_Information.TabStop = false;
            this.grpScene_Information.Text = "Scene Information";
            // 
            // picError
            // 
            this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
            this.picError.Location = new System.Drawing.Point(430, 73);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(16, 16);
            this.picError.TabIndex = 32;
            this.picError.TabStop = false;
            this.picError.Visible = false;
            // 
            // picModify
            // 
            this.picModify.Image = ((System.Drawing.Image)(resources.GetObject("picModify.Image")));
            this.picModify.Location = new System.Drawing.Point(408, 73);
            this.picModify.Name = "picModify";
            this.picModify.Size = new System.Drawing.Size(16, 16);
            this.picModify.TabIndex = 31;
            this.picModify.TabStop = false;
            this.picModify.Visible = false;
            // 
            // picNormal
            // 
            this.picNormal.Image = ((System.Drawing.Image)(resources.GetObject("picNormal.Image")));
            this.picNormal.Location = new System.Drawing.Point(386, 73);
            this.picNormal.Name = "picNormal";
            this.picNormal.Size = new System.Drawing.Size(16, 16);
            this.picNormal.TabIndex = 30;
            this.picNormal.TabStop = false;
            this.picNormal.Visible = false;
            // 
            // grpScene_Modification
            // 
            this.grpScene_Modification.Controls.Add(this.btnModify_Scene_Remark);
            this.grpScene_Modification.Controls.Add(this.btnModify_Scene_RunningTime);
            this.grpScene_Modification.Controls.Add(this.btnCancel_Scene_Modification);
            this.grpScene_Modification.Controls.Add(this.btnSave_Scene_Modification);
            this.grpScene_Modification.Location = new System.Drawing.Point(6, 321);
            this.grpScene_Modification.Name = "grpScene_Modification";
            this.grpScene_Modification.Size = new System.Drawing.Size(446, 49);
            this.grpScene_Modification.TabIndex = 27;
            this.grpScene_Modification.TabStop = false;
            this.grpScene_Modification.Text = "Scene Modification";
            // 
            // btnModify_Scene_Remark
            // 
            this.btnModify_Scene_Remark.Location = new System.Drawing.Point(6, 20);
            this.btnModify_Scene_Remark.Name = "btnModify_Scene_Remark";
            this.btnModify_Scene_Remark.Size = new System.Drawing.Size(214, 23);
            this.btnModify_Scene_Remark.TabIndex = 9;
            this.btnModify_Scene_Remark.TabStop = false;
            this.btnModify_Scene_Remark.Text = "Modify Scene Remark";
            this.btnModify_Scene_Remark.UseVisualStyleBackColor = true;
            // 
            // btnModify_Scene_RunningTime
            // 
            this.btnModify_Scene_RunningTime.Location = new System.Drawing.Point(226, 20);
            this.btnModify_Scene_RunningTime.Name = "btnModify_Scene_RunningTime";
            this.btnModify_Scene_RunningTime.Size = new System.Drawing.Size(214, 23);
            this.btnModify_Scene_RunningTime.TabIndex = 10;
            this.btnModify_Scene_RunningTime.TabStop = false;
            this.btnModify_Scene_RunningTime.Text = "Modify Scene Running Time";
            this.btnModify_Scene_RunningTime.UseVisualStyleBackColor = true;
            // 
            // btnCancel_Scene_Modification
            // 
            this.btnCancel_Scene_Modification.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel_Scene_Modification.ForeColor = System.Drawing.Color.Red;
            this.btnCancel_Scene_Modification.Location = new System.Drawing.Point(336, 20);
            this.btnCancel_Scene_Modification.Name = "btnCancel_Scene_Modification";
            this.btnCancel_Scene_Modification.Size = new System.Drawing.Size(104, 23);
            this.btnCancel_Scene_Modification.TabIndex = 12;
            this.btnCancel_Scene_Modification.Text = "Cancel";
            this.btnCancel_Scene_Modification.UseVisualStyleBackColor = true;
            this.btnCancel_Scene_Modification.Visible = false;
            // 
            // btnSave_Scene_Modification
            // 
            this.btnSave_Scene_Modification.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave_Scene_Modification.ForeColor = System.Drawing.Color.Red;
            this.btnSave_Scene_Modification.Location = new System.Drawing.Point(226, 20);
            this.btnSave_Scene_Modification.Name = "btnSave_Scene_Modification";
            this.btnSave_Scene_Modification.Size = new System.Drawing.Size(104, 23);
            this.btnSave_Scene_Modification.TabIndex = 11;
            this.btnSave_Scene_Modification.Text = "Save";
            this.btnSave_Scene_Modification.UseVisualStyleBackColor = true;
            this.btnSave_Scene_Modification.Visible = false;
            // 
            // dgvScene
            // 
            this.dgvScene.AllowUserToAddRows = false;
            this.dgvScene.AllowUserToDeleteRows = false;
            this.dgvScene.AllowUserToResizeColumns = false;
            this.dgvScene.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            this.dgvScene.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvScene.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvScene.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScene.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScene_NO,
            this.colScene_Remark,
            this.colScene_RunningTime,
            this.colScene_Status,
            this.colScene_StatusValue});
            this.dgvScene.Location = new System.Drawing.Point(6, 47);
            this.dgvScene.MultiSelect = false;
            this.dgvScene.Name = "dgvScene";
            this.dgvScene.RowHeadersVisible = false;
            this.dgvScene.RowTemplate.Height = 23;
            this.dgvScene.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvScene.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScene.Size = new System.Drawing.Size(446, 268);
            this.dgvScene.TabIndex = 26;
            // 
            // colScene_NO
            // 
            this.colScene_NO.FillWeight = 40F;
            this.colScene_NO.HeaderText = "Scene NO.";
            this.colScene_NO.Name = "colScene_NO";
            this.colScene_NO.ReadOnly = true;
            this.colScene_NO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colScene_Remark
            // 
            this.colScene_Remark.HeaderText = "Remark";
            this.colScene_Remark.MaxInputLength = 20;
            this.colScene_Remark.Name = "colScene_Remark";
            this.colScene_Remark.ReadOnly = true;
            this.colScene_Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colScene_RunningTime
            // 
            this.colScene_RunningTime.HeaderText = "Running Time (mm:ss)";
            this.colScene_RunningTime.Name = "colScene_RunningTime";
            this.colScene_RunningTime.ReadOnly = true;
            this.colScene_RunningTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colScene_Status
            // 
            this.colScene_Status.FillWeight = 30F;
            this.colScene_Status.HeaderText = "Status";
            this.colScene_Status.Name = "colScene_Status";
            // 
            // colScene_StatusValue
            // 
            this.colScene_StatusValue.HeaderText = "Status Value";
            this.colScene_StatusValue.Name = "colScene_StatusValue";
            this.colScene_StatusValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colScene_StatusValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colScene_StatusValue.Visible = false;
            // 
            // btnRead_Scene
            // 
            this.btnRead_Scene.Location = new System.Drawing.Point(377, 18);
            this.btnRead_Scene.Name = "btnRead_Scene";
            this.btnRead_Scene.Size = new System.Drawing.Size(75, 23);
            this.btnRead_Scene.TabIndex = 1;
            this.btnRead_Scene.Text = "Read";
            this.btnRead_Scene.UseVisualStyleBackColor = true;
            // 
            // lblSceneNO_From
            // 
            this.lblSceneNO_From.AutoSize = true;
            this.lblSceneNO_From.Location = new System.Drawing.Point(6, 23);
            this.lblSceneNO_From.Name = "lblSceneNO_From";
            this.lblSceneNO_From.Size = new System.Drawing.Size(131, 12);
            this.lblSceneNO_From.TabIndex = 7;
            this.lblSceneNO_From.Text = "Input Scene NO. From:";
            // 
            // lblSceneNO_To
            // 
            this.lblSceneNO_To.AutoSize = true;
            this.lblSceneNO_To.Location = new System.Drawing.Point(249, 23);
            this.lblSceneNO_To.Name = "lblSceneNO_To";
            this.lblSceneNO_To.Size = new System.Drawing.Size(17, 12);
            this.lblSceneNO_To.TabIndex = 9;
            this.lblSceneNO_To.Text = "To";
            // 
            // nudSceneNO_To
            // 
            this.nudSceneNO_To.Location = new System.Drawing.Point(294, 20);
            this.nudSceneNO_To.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudSceneNO_To.Name = "nudSceneNO_To";
            this.nudSceneNO_To.Size = new System.Drawing.Size(77, 21);
            this.nudSceneNO_To.TabIndex = 29;
            this.nudSceneNO_To.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudSceneNO_To.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nudSceneNO_From
            // 
            this.nudSceneNO_From.Location = new System.Drawing.Point(166, 20);
            this.nudSceneNO_From.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudSceneNO_From.Name = "nudSceneNO_From";
            this.nudSceneNO_From.Size = new System.Drawing.Size(77, 21);
            this.nudSceneNO_From.TabIndex = 28;
            this.nudSceneNO_From.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tpDryContact
            // 
            this.tpDryContact.ContextMenuStrip = this.cmsDryContact;
            this.tpDryContact.Controls.Add(this.grpEnableDryContact);
            this.tpDryContact.Controls.Add(this.grpCommand);
            this.tpDryContact.Controls.Add(this.grpDryContactInformation);
            this.tpDryContact.Location = new System.Drawing.Point(4, 22);
            this.tpDryContact.Name = "tpDryContact";
            this.tpDryContact.Padding = new System.Windows.Forms.Padding(3);
            this.tpDryContact.Size = new System.Drawing.Size(583, 416);
            this.tpDryContact.TabIndex = 3;
            this.tpDryContact.Text = "Dry Contact";
            this.tpDryContact.UseVisualStyleBackColor = true;
            // 
            // cmsDryContact
            // 
            this.cmsDryContact.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRefresh_EnableDryContact,
            this.tsmRefresh_DryContactInformation,
            this.tsmRefresh_CommandsOfCurrentDryContact,
            this.toolStripSeparator3,
            this.tsmRefresh_All_DryContact});
            this.cmsDryContact.Name = "cmsDryContact";
            this.cmsDryContact.Size = new System.Drawing.Size(324, 98);
            // 
            // tsmRefresh_EnableDryContact
            // 
            this.tsmRefresh_EnableDryContact.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_EnableDryContact.Image")));
            this.tsmRefresh_EnableDryContact.Name = "tsmRefresh_EnableDryContact";
            this.tsmRefresh_EnableDryContact.Size = new System.Drawing.Size(323, 22);
            this.tsmRefresh_EnableDryContact.Text = "Refresh Enable Dry Contact";
            // 
            // tsmRefresh_DryContactInformation
            // 
            this.tsmRefresh_DryContactInformation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRefresh_DryContact_Mode,
            this.tsmRefresh_DryContact_Remark,
            this.tsmRefresh_DryContact_Delay});
            this.tsmRefresh_DryContactInformation.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_DryContactInformation.Image")));
            this.tsmRefresh_DryContactInformation.Name = "tsmRefresh_DryContactInformation";
            this.tsmRefresh_DryContactInformation.Size = new System.Drawing.Size(323, 22);
            this.tsmRefresh_DryContactInformation.Text = "Refresh Dry Contact Information";
            // 
            // tsmRefresh_DryContact_Mode
            // 
            this.tsmRefresh_DryContact_Mode.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_DryContact_Mode.Image")));
            this.tsmRefresh_DryContact_Mode.Name = "tsmRefresh_DryContact_Mode";
            this.tsmRefresh_DryContact_Mode.Size = new System.Drawing.Size(241, 22);
            this.tsmRefresh_DryContact_Mode.Text = "Refresh Dry Contact Mode";
            // 
            // tsmRefresh_DryContact_Remark
            // 
            this.tsmRefresh_DryContact_Remark.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_DryContact_Remark.Image")));
            this.tsmRefresh_DryContact_Remark.Name = "tsmRefresh_DryContact_Remark";
            this.tsmRefresh_DryContact_Remark.Size = new System.Drawing.Size(241, 22);
            this.tsmRefresh_DryContact_Remark.Text = "Refresh Dry Contact Remark";
            // 
            // tsmRefresh_DryContact_Delay
            // 
            this.tsmRefresh_DryContact_Delay.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_DryContact_Delay.Image")));
            this.tsmRefresh_DryContact_Delay.Name = "tsmRefresh_DryContact_Delay";
            this.tsmRefresh_DryContact_Delay.Size = new System.Drawing.Size(241, 22);
            this.tsmRefresh_DryContact_Delay.Text = "Refresh Dry Contact Delay";
            // 
            // tsmRefresh_CommandsOfCurrentDryContact
            // 
            this.tsmRefresh_CommandsOfCurrentDryContact.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_CommandsOfCurrentDryContact.Image")));
            this.tsmRefresh_CommandsOfCurrentDryContact.Name = "tsmRefresh_CommandsOfCurrentDryContact";
            this.tsmRefresh_CommandsOfCurrentDryContact.Size = new System.Drawing.Size(323, 22);
            this.tsmRefresh_CommandsOfCurrentDryContact.Text = "Refresh Commands of current Dry Contact";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(320, 6);
            // 
            // tsmRefresh_All_DryContact
            // 
            this.tsmRefresh_All_DryContact.ForeColor = System.Drawing.Color.Red;
            this.tsmRefresh_All_DryContact.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_All_DryContact.Image")));
            this.tsmRefresh_All_DryContact.Name = "tsmRefresh_All_DryContact";
            this.tsmRefresh_All_DryContact.Size = new System.Drawing.Size(323, 22);
            this.tsmRefresh_All_DryContact.Text = "Refresh All";
            // 
            // grpEnableDryContact
            // 
            this.grpEnableDryContact.Controls.Add(this.btnSave_EnableDryContact);
            this.grpEnableDryContact.Controls.Add(this.chkEnableDryContact4);
            this.grpEnableDryContact.Controls.Add(this.chkEnableDryContact3);
            this.grpEnableDryContact.Controls.Add(this.chkEnableDryContact2);
            this.grpEnableDryContact.Controls.Add(this.chkEnableDryContact1);
            this.grpEnableDryContact.Location = new System.Drawing.Point(6, 6);
            this.grpEnableDryContact.Name = "grpEnableDryContact";
            this.grpEnableDryContact.Size = new System.Drawing.Size(468, 67);
            this.grpEnableDryContact.TabIndex = 6;
            this.grpEnableDryContact.TabStop = false;
            this.grpEnableDryContact.Text = "Enable Dry Contact";
            // 
            // btnSave_EnableDryContact
            // 
            this.btnSave_EnableDryContact.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave_EnableDryContact.ForeColor = System.Drawing.Color.Red;
            this.btnSave_EnableDryContact.Location = new System.Drawing.Point(358, 20);
            this.btnSave_EnableDryContact.Name = "btnSave_EnableDryContact";
            this.btnSave_EnableDryContact.Size = new System.Drawing.Size(104, 38);
            this.btnSave_EnableDryContact.TabIndex = 4;
            this.btnSave_EnableDryContact.Text = "Save";
            this.btnSave_EnableDryContact.UseVisualStyleBackColor = true;
            // 
            // chkEnableDryContact4
            // 
            this.chkEnableDryContact4.AutoSize = true;
            this.chkEnableDryContact4.Location = new System.Drawing.Point(182, 42);
            this.chkEnableDryContact4.Name = "chkEnableDryContact4";
            this.chkEnableDryContact4.Size = new System.Drawing.Size(144, 16);
            this.chkEnableDryContact4.TabIndex = 3;
            this.chkEnableDryContact4.Text = "Enable Dry Contact 4";
            this.chkEnableDryContact4.UseVisualStyleBackColor = true;
            // 
            // chkEnableDryContact3
            // 
            this.chkEnableDryContact3.AutoSize = true;
            this.chkEnableDryContact3.Location = new System.Drawing.Point(6, 42);
            this.chkEnableDryContact3.Name = "chkEnableDryContact3";
            this.chkEnableDryContact3.Size = new System.Drawing.Size(144, 16);
            this.chkEnableDryContact3.TabIndex = 2;
            this.chkEnableDryContact3.Text = "Enable Dry Contact 3";
            this.chkEnableDryContact3.UseVisualStyleBackColor = true;
            // 
            // chkEnableDryContact2
            // 
            this.chkEnableDryContact2.AutoSize = true;
            this.chkEnableDryContact2.Location = new System.Drawing.Point(182, 20);
            this.chkEnableDryContact2.Name = "chkEnableDryContact2";
            this.chkEnableDryContact2.Size = new System.Drawing.Size(144, 16);
            this.chkEnableDryContact2.TabIndex = 1;
            this.chkEnableDryContact2.Text = "Enable Dry Contact 2";
            this.chkEnableDryContact2.UseVisualStyleBackColor = true;
            // 
            // chkEnableDryContact1
            // 
            this.chkEnableDryContact1.AutoSize = true;
            this.chkEnableDryContact1.Location = new System.Drawing.Point(6, 20);
            this.chkEnableDryContact1.Name = "chkEnableDryContact1";
            this.chkEnableDryContact1.Size = new System.Drawing.Size(144, 16);
            this.chkEnableDryContact1.TabIndex = 0;
            this.chkEnableDryContact1.Text = "Enable Dry Contact 1";
            this.chkEnableDryContact1.UseVisualStyleBackColor = true;
            // 
            // grpCommand
            // 
            this.grpCommand.Controls.Add(this.btnConfirm);
            this.grpCommand.Controls.Add(this.txtCommand_To);
            this.grpCommand.Controls.Add(this.lblCommand_To);
            this.grpCommand.Controls.Add(this.txtCommand_From);
            this.grpCommand.Controls.Add(this.lblCommand_From);
            this.grpCommand.Controls.Add(this.dgvCommandsOfCurrentDryContact);
            this.grpCommand.Location = new System.Drawing.Point(480, 6);
            this.grpCommand.Name = "grpCommand";
            this.grpCommand.Size = new System.Drawing.Size(662, 419);
            this.grpCommand.TabIndex = 8;
            this.grpCommand.TabStop = false;
            this.grpCommand.Text = "Commands of current Dry Contact";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(581, 18);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            // 
            // txtCommand_To
            // 
            this.txtCommand_To.Location = new System.Drawing.Point(433, 20);
            this.txtCommand_To.Name = "txtCommand_To";
            this.txtCommand_To.Size = new System.Drawing.Size(100, 21);
            this.txtCommand_To.TabIndex = 5;
            this.txtCommand_To.Text = "3";
            this.txtCommand_To.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCommand_To
            // 
            this.lblCommand_To.AutoSize = true;
            this.lblCommand_To.Location = new System.Drawing.Point(376, 24);
            this.lblCommand_To.Name = "lblCommand_To";
            this.lblCommand_To.Size = new System.Drawing.Size(17, 12);
            this.lblCommand_To.TabIndex = 4;
            this.lblCommand_To.Text = "to";
            // 
            // txtCommand_From
            // 
            this.txtCommand_From.Location = new System.Drawing.Point(235, 20);
            this.txtCommand_From.Name = "txtCommand_From";
            this.txtCommand_From.Size = new System.Drawing.Size(100, 21);
            this.txtCommand_From.TabIndex = 3;
            this.txtCommand_From.Text = "1";
            this.txtCommand_From.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCommand_From
            // 
            this.lblCommand_From.AutoSize = true;
            this.lblCommand_From.Location = new System.Drawing.Point(6, 23);
            this.lblCommand_From.Name = "lblCommand_From";
            this.lblCommand_From.Size = new System.Drawing.Size(179, 12);
            this.lblCommand_From.TabIndex = 2;
            this.lblCommand_From.Text = "Input Command NO. from (1~15)";
            // 
            // dgvCommandsOfCurrentDryContact
            // 
            this.dgvCommandsOfCurrentDryContact.AllowUserToAddRows = false;
            this.dgvCommandsOfCurrentDryContact.AllowUserToDeleteRows = false;
            this.dgvCommandsOfCurrentDryContact.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            this.dgvCommandsOfCurrentDryContact.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCommandsOfCurrentDryContact.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCommandsOfCurrentDryContact.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCommandsOfCurrentDryContact.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCommand_NO,
            this.colCommand_SubnetID,
            this.colCommand_DeviceID,
            this.colCommand_TypeID,
            this.colCommand_Type,
            this.colCommand_Parameter1ID,
            this.colCommand_Parameter1,
            this.colCommand_Parameter2ID,
            this.colCommand_Parameter2,
            this.colCommand_Parameter3ID_High,
            this.colCommand_Parameter3ID_Low,
            this.colCommand_Parameter3});
            this.dgvCommandsOfCurrentDryContact.Location = new System.Drawing.Point(6, 47);
            this.dgvCommandsOfCurrentDryContact.MultiSelect = false;
            this.dgvCommandsOfCurrentDryContact.Name = "dgvCommandsOfCurrentDryContact";
            this.dgvCommandsOfCurrentDryContact.ReadOnly = true;
            this.dgvCommandsOfCurrentDryContact.RowHeadersVisible = false;
            this.dgvCommandsOfCurrentDryContact.RowTemplate.Height = 23;
            this.dgvCommandsOfCurrentDryContact.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvCommandsOfCurrentDryContact.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCommandsOfCurrentDryContact.Size = new System.Drawing.Size(650, 366);
            this.dgvCommandsOfCurrentDryContact.TabIndex = 1;
            // 
            // colCommand_NO
            // 
            this.colCommand_NO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colCommand_NO.FillWeight = 40F;
            this.colCommand_NO.HeaderText = "NO.";
            this.colCommand_NO.Name = "colCommand_NO";
            this.colCommand_NO.ReadOnly = true;
            this.colCommand_NO.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCommand_NO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommand_NO.Width = 44;
            // 
            // colCommand_SubnetID
            // 
            this.colCommand_SubnetID.FillWeight = 75F;
            this.colCommand_SubnetID.HeaderText = "Subnet ID";
            this.colCommand_SubnetID.Name = "colCommand_SubnetID";
            this.colCommand_SubnetID.ReadOnly = true;
            this.colCommand_SubnetID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCommand_DeviceID
            // 
            this.colCommand_DeviceID.FillWeight = 75F;
            this.colCommand_DeviceID.HeaderText = "Device ID";
            this.colCommand_DeviceID.Name = "colCommand_DeviceID";
            this.colCommand_DeviceID.ReadOnly = true;
            this.colCommand_DeviceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCommand_TypeID
            // 
            this.colCommand_TypeID.HeaderText = "Type ID";
            this.colCommand_TypeID.Name = "colCommand_TypeID";
            this.colCommand_TypeID.ReadOnly = true;
            this.colCommand_TypeID.Visible = false;
            // 
            // colCommand_Type
            // 
            this.colCommand_Type.HeaderText = "Type";
            this.colCommand_Type.Name = "colCommand_Type";
            this.colCommand_Type.ReadOnly = true;
            this.colCommand_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCommand_Parameter1ID
            // 
            this.colCommand_Parameter1ID.HeaderText = "Parameter1 ID";
            this.colCommand_Parameter1ID.Name = "colCommand_Parameter1ID";
            this.colCommand_Parameter1ID.ReadOnly = true;
            this.colCommand_Parameter1ID.Visible = false;
            // 
            // colCommand_Parameter1
            // 
            this.colCommand_Parameter1.HeaderText = "Parameter 1";
            this.colCommand_Parameter1.Name = "colCommand_Parameter1";
            this.colCommand_Parameter1.ReadOnly = true;
            this.colCommand_Parameter1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCommand_Parameter2ID
            // 
            this.colCommand_Parameter2ID.HeaderText = "Parameter2 ID";
            this.colCommand_Parameter2ID.Name = "colCommand_Parameter2ID";
            this.colCommand_Parameter2ID.ReadOnly = true;
            this.colCommand_Parameter2ID.Visible = false;
            // 
            // colCommand_Parameter2
            // 
            this.colCommand_Parameter2.HeaderText = "Parameter 2";
            this.colCommand_Parameter2.Name = "colCommand_Parameter2";
            this.colCommand_Parameter2.ReadOnly = true;
            this.colCommand_Parameter2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCommand_Parameter3ID_High
            // 
            this.colCommand_Parameter3ID_High.HeaderText = "Parameter3 ID High";
            this.colCommand_Parameter3ID_High.Name = "colCommand_Parameter3ID_High";
            this.colCommand_Parameter3ID_High.ReadOnly = true;
            this.colCommand_Parameter3ID_High.Visible = false;
            // 
            // colCommand_Parameter3ID_Low
            // 
            this.colCommand_Parameter3ID_Low.HeaderText = "Parameter3 ID Low";
            this.colCommand_Parameter3ID_Low.Name = "colCommand_Parameter3ID_Low";
            this.colCommand_Parameter3ID_Low.ReadOnly = true;
            this.colCommand_Parameter3ID_Low.Visible = false;
            // 
            // colCommand_Parameter3
            // 
            this.colCommand_Parameter3.HeaderText = "Parameter 3";
            this.colCommand_Parameter3.Name = "colCommand_Parameter3";
            this.colCommand_Parameter3.ReadOnly = true;
            this.colCommand_Parameter3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpDryContactInformation
            // 
            this.grpDryContactInformation.Controls.Add(this.lblEdit);
            this.grpDryContactInformation.Controls.Add(this.dgvDryContactInformation);
            this.grpDryContactInformation.Controls.Add(this.chkType);
            this.grpDryContactInformation.Controls.Add(this.chkMode);
            this.grpDryContactInformation.Controls.Add(this.chkRemark);
            this.grpDryContactInformation.Controls.Add(this.chkDelay);
            this.grpDryContactInformation.Location = new System.Drawing.Point(6, 79);
            this.grpDryContactInformation.Name = "grpDryContactInformation";
            this.grpDryContactInformation.Size = new System.Drawing.Size(468, 346);
            this.grpDryContactInformation.TabIndex = 7;
            this.grpDryContactInformation.TabStop = false;
            this.grpDryContactInformation.Text = "Dry Contact Information";
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Location = new System.Drawing.Point(6, 25);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(35, 12);
            this.lblEdit.TabIndex = 3;
            this.lblEdit.Text = "Edit:";
            // 
            // dgvDryContactInformation
            // 
            this.dgvDryContactInformation.AllowUserToAddRows = false;
            this.dgvDryContactInformation.AllowUserToDeleteRows = false;
            this.dgvDryContactInformation.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightGray;
            this.dgvDryContactInformation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDryContactInformation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDryContactInformation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDryContactInformation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNO,
            this.colType_Value,
            this.colType,
            this.colMode_Value,
            this.colMode,
            this.colStatus,
            this.colRemark,
            this.colDelay});
            this.dgvDryContactInformation.Location = new System.Drawing.Point(6, 49);
            this.dgvDryContactInformation.MultiSelect = false;
            this.dgvDryContactInformation.Name = "dgvDryContactInformation";
            this.dgvDryContactInformation.ReadOnly = true;
            this.dgvDryContactInformation.RowHeadersVisible = false;
            this.dgvDryContactInformation.RowTemplate.Height = 23;
            this.dgvDryContactInformation.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvDryContactInformation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDryContactInformation.Size = new System.Drawing.Size(456, 291);
            this.dgvDryContactInformation.TabIndex = 0;
            // 
            // colNO
            // 
            this.colNO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colNO.FillWeight = 50F;
            this.colNO.HeaderText = "NO.";
            this.colNO.Name = "colNO";
            this.colNO.ReadOnly = true;
            this.colNO.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNO.Width = 44;
            // 
            // colType_Value
            // 
            this.colType_Value.HeaderText = "Type Value";
            this.colType_Value.Name = "colType_Value";
            this.colType_Value.ReadOnly = true;
            this.colType_Value.Visible = false;
            // 
            // colType
            // 
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMode_Value
            // 
            this.colMode_Value.HeaderText = "Mode Value";
            this.colMode_Value.Name = "colMode_Value";
            this.colMode_Value.ReadOnly = true;
            this.colMode_Value.Visible = false;
            // 
            // colMode
            // 
            this.colMode.HeaderText = "Mode";
            this.colMode.Name = "colMode";
            this.colMode.ReadOnly = true;
            this.colMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStatus
            // 
            this.colStatus.FillWeight = 60F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRemark
            // 
            this.colRemark.HeaderText = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.ReadOnly = true;
            this.colRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDelay
            // 
            this.colDelay.HeaderText = "Delay(mm:ss)";
            this.colDelay.Name = "colDelay";
            this.colDelay.ReadOnly = true;
            this.colDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // chkType
            // 
            this.chkType.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkType.Location = new System.Drawing.Point(51, 20);
            this.chkType.Name = "chkType";
            this.chkType.Size = new System.Drawing.Size(89, 23);
            this.chkType.TabIndex = 8;
            this.chkType.Text = "Type";
            this.chkType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkType.UseVisualStyleBackColor = true;
            // 
            // chkMode
            // 
            this.chkMode.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkMode.Location = new System.Drawing.Point(141, 20);
            this.chkMode.Name = "chkMode";
            this.chkMode.Size = new System.Drawing.Size(89, 23);
            this.chkMode.TabIndex = 9;
            this.chkMode.Text = "Mode";
            this.chkMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkMode.UseVisualStyleBackColor = true;
            // 
            // chkRemark
            // 
            this.chkRemark.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRemark.Location = new System.Drawing.Point(282, 20);
            this.chkRemark.Name = "chkRemark";
            this.chkRemark.Size = new System.Drawing.Size(89, 23);
            this.chkRemark.TabIndex = 10;
            this.chkRemark.Text = "Remark";
            this.chkRemark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkRemark.UseVisualStyleBackColor = true;
            // 
            // chkDelay
            // 
            this.chkDelay.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkDelay.Location = new System.Drawing.Point(372, 20);
            this.chkDelay.Name = "chkDelay";
            this.chkDelay.Size = new System.Drawing.Size(90, 23);
            this.chkDelay.TabIndex = 11;
            this.chkDelay.Text = "Delay";
            this.chkDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDelay.UseVisualStyleBackColor = true;
            // 
            // frmTouchSwitch_1D2R
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(722, 312);
            this.Name = "frmTouchSwitch_1D2R";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trail Click - 1D2R";
            this.Controls.SetChildIndex(this.tbcDevice, 0);
            this.grpProductPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picProductPicture)).EndInit();
            this.grpDeviceInformation.ResumeLayout(false);
            this.grpDeviceInformation.PerformLayout();
            this.tbcDevice.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVersion)).EndInit();
            this.tpChannel.ResumeLayout(false);
            this.cmsChannel.ResumeLayout(false);
            this.grpChannel.ResumeLayout(false);
            this.grpRelay_2.ResumeLayout(false);
            this.grpRelay_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProtection_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSwitchingOn_2)).EndInit();
            this.grpRelay_1.ResumeLayout(false);
            this.grpRelay_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProtection_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSwitchingOn_1)).EndInit();
            this.grpDimmer.ResumeLayout(false);
            this.grpDimmer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHigherLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowerLimit)).EndInit();
            this.tpScene.ResumeLayout(false);
            this.grpScene_Channel.ResumeLayout(false);
            this.grpScene_Relay_2.ResumeLayout(false);
            this.grpScene_Relay_2.PerformLayout();
            this.grpScene_Relay_1.ResumeLayout(false);
            this.grpScene_Relay_1.PerformLayout();
            this.grpScene_Dimmer.ResumeLayout(false);
            this.grpScene_Dimmer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScene_Dimmer_Intensity)).EndInit();
            this.grpScene_Resume.ResumeLayout(false);
            this.grpScene_Resume.PerformLayout();
            this.grpScene_Information.ResumeLayout(false);
            this.grpScene_Information.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNormal)).EndInit();
            this.grpScene_Modification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScene)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSceneNO_To)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSceneNO_From)).EndInit();
            this.tpDryContact.ResumeLayout(false);
            this.cmsDryContact.ResumeLayout(false);
            this.grpEnableDryContact.ResumeLayout(false);
            this.grpEnableDryContact.PerformLayout();
            this.grpCommand.ResumeLayout(false);
            this.grpCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommandsOfCurrentDryContact)).EndInit();
            this.grpDryContactInformation.ResumeLayout(false);
            this.grpDryContactInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDryContactInformation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tpChannel;
        private System.Windows.Forms.TabPage tpScene;
        private System.Windows.Forms.TabPage tpDryContact;
        private System.Windows.Forms.GroupBox grpChannel;
        private System.Windows.Forms.GroupBox grpDimmer;
        private System.Windows.Forms.Button btnSave_LowerLimit_HigherLimit;
        private System.Windows.Forms.NumericUpDown nudHigherLimit;
        private System.Windows.Forms.Label lblHigherLimit;
        private System.Windows.Forms.NumericUpDown nudLowerLimit;
        private System.Windows.Forms.Label lblLowerLimit;
        private System.Windows.Forms.Button btnSave_Remark_Dimmer;
        private System.Windows.Forms.TextBox txtRemark_Dimmer;
        private System.Windows.Forms.Label lblRemark_Dimmer;
        private System.Windows.Forms.GroupBox grpRelay_1;
        private System.Windows.Forms.Button btnSave_SwitchingOn_1;
        private System.Windows.Forms.NumericUpDown nudProtection_1;
        private System.Windows.Forms.Label lblDelay_Protection_1;
        private System.Windows.Forms.NumericUpDown nudSwitchingOn_1;
        private System.Windows.Forms.Label lblDelay_SwitchingOn_1;
        private System.Windows.Forms.Button btnSave_Remark_Relay_1;
        private System.Windows.Forms.TextBox txtRemark_Relay_1;
        private System.Windows.Forms.Label lblRemark_Relay_1;
        private System.Windows.Forms.ContextMenuStrip cmsChannel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_All;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_Dimmer_LowerLimit;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_Dimmer_HigherLimit;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_Dimmer_Remark;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_Dimmer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_Relay_SwitchingOn;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_Relay_Protection;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_Relay_Remark;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_Relay;
        private System.Windows.Forms.Button btnSave_Protection_1;
        private System.Windows.Forms.GroupBox grpScene_Channel;
        private System.Windows.Forms.GroupBox grpScene_Relay_1;
        private System.Windows.Forms.ComboBox cboScene_Relay_ONOFFStatus_1;
        private System.Windows.Forms.Button btnSave_Scene_Relay_ONOFFStatus_1;
        private System.Windows.Forms.Label lblScene_Relay_ONOFFStatus_1;
        private System.Windows.Forms.TextBox txtScene_Relay_Remark_1;
        private System.Windows.Forms.Label lblScene_Relay_Remark_1;
        private System.Windows.Forms.GroupBox grpScene_Dimmer;
        private System.Windows.Forms.HScrollBar hsbScene_Dimmer_Intensity;
        private System.Windows.Forms.Button btnSave_Scene_Dimmer_Intensity;
        private System.Windows.Forms.NumericUpDown nudScene_Dimmer_Intensity;
        private System.Windows.Forms.Label lblScene_Dimmer_Intensity;
        private System.Windows.Forms.TextBox txtScene_Dimmer_Remark;
        private System.Windows.Forms.Label lblScene_Dimmer_Remark;
        private System.Windows.Forms.GroupBox grpScene_Resume;
        private System.Windows.Forms.Label lblSceneNO;
        private System.Windows.Forms.ComboBox cboScene_Resume;
        private System.Windows.Forms.Button btnSave_Scene_Resume;
        private System.Windows.Forms.GroupBox grpScene_Information;
        private System.Windows.Forms.DataGridView dgvScene;
        private System.Windows.Forms.Button btnRead_Scene;
        private System.Windows.Forms.Label lblSceneNO_From;
        private System.Windows.Forms.Label lblSceneNO_To;
        private System.Windows.Forms.TextBox txtSceneNO;
        private System.Windows.Forms.GroupBox grpScene_Modification;
        private System.Windows.Forms.Button btnModify_Scene_Remark;
        private System.Windows.Forms.Button btnSave_Scene_Modification;
        private System.Windows.Forms.Button btnModify_Scene_RunningTime;
        private System.Windows.Forms.NumericUpDown nudSceneNO_To;
        private System.Windows.Forms.NumericUpDown nudSceneNO_From;
        private System.Windows.Forms.PictureBox picError;
        private System.Windows.Forms.PictureBox picModify;
        private System.Windows.Forms.PictureBox picNormal;
        private System.Windows.Forms.Button btnCancel_Scene_Modification;
        private System.Windows.Forms.GroupBox grpEnableDryContact;
        private System.Windows.Forms.Button btnSave_EnableDryContact;
        private System.Windows.Forms.CheckBox chkEnableDryContact4;
        private System.Windows.Forms.CheckBox chkEnableDryContact3;
        private System.Windows.Forms.CheckBox chkEnableDryContact2;
        private System.Windows.Forms.CheckBox chkEnableDryContact1;
        private System.Windows.Forms.GroupBox grpCommand;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.TextBox txtCommand_To;
        private System.Windows.Forms.Label lblCommand_To;
        private System.Windows.Forms.TextBox txtCommand_From;
        private System.Windows.Forms.Label lblCommand_From;
        private System.Windows.Forms.DataGridView dgvCommandsOfCurrentDryContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_SubnetID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_DeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_TypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_Parameter1ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_Parameter1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_Parameter2ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_Parameter2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_Parameter3ID_High;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_Parameter3ID_Low;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommand_Parameter3;
        private System.Windows.Forms.GroupBox grpDryContactInformation;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.DataGridView dgvDryContactInformation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMode_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDelay;
        private System.Windows.Forms.CheckBox chkType;
        private System.Windows.Forms.CheckBox chkMode;
        private System.Windows.Forms.CheckBox chkRemark;
        private System.Windows.Forms.CheckBox chkDelay;
        private System.Windows.Forms.ContextMenuStrip cmsDryContact;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_EnableDryContact;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_DryContactInformation;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_DryContact_Mode;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_DryContact_Remark;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_DryContact_Delay;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_CommandsOfCurrentDryContact;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_All_DryContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScene_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScene_Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScene_RunningTime;
        private System.Windows.Forms.DataGridViewImageColumn colScene_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScene_StatusValue;
        private System.Windows.Forms.GroupBox grpRelay_2;
        private System.Windows.Forms.Button btnSave_Protection_2;
        private System.Windows.Forms.Button btnSave_SwitchingOn_2;
        private System.Windows.Forms.NumericUpDown nudProtection_2;
        private System.Windows.Forms.Label lblDelay_Protection_2;
        private System.Windows.Forms.NumericUpDown nudSwitchingOn_2;
        private System.Windows.Forms.Label lblDelay_SwitchingOn_2;
        private System.Windows.Forms.Button btnSave_Remark_Relay_2;
        private System.Windows.Forms.TextBox txtRemark_Relay_2;
        private System.Windows.Forms.Label lblRemark_Relay_2;
        private System.Windows.Forms.GroupBox grpScene_Relay_2;
        private System.Windows.Forms.ComboBox cboScene_Relay_ONOFFStatus_2;
        private System.Windows.Forms.Button btnSave_Scene_Relay_ONOFFStatus_2;
        private System.Windows.Forms.Label lblScene_Relay_ONOFFStatus_2;
        private System.Windows.Forms.TextBox txtScene_Relay_Remark_2;
        private System.Windows.Forms.Label lblScene_Relay_Remark_2;
    }
}
