namespace Products
{
    partial class frmSWave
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSWave));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tpDryContact = new System.Windows.Forms.TabPage();
            this.cmsDryContact = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmRefresh_EnableDryContact = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_DryContactInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_DryContact_Mode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_DryContact_Remark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_DryContact_Delay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh_CommandsOfCurrentDryContact = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmRefresh_All = new System.Windows.Forms.ToolStripMenuItem();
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
            this.tbcDevice.Controls.Add(this.tpDryContact);
            this.tbcDevice.Controls.SetChildIndex(this.tpDryContact, 0);
            this.tbcDevice.Controls.SetChildIndex(this.tpGeneral, 0);
            // 
            // nyiApplication
            // 
            this.nyiApplication.Text = "S-Wave Configuration Software v1.0.1";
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
            this.tpDryContact.Size = new System.Drawing.Size(1150, 431);
            this.tpDryContact.TabIndex = 1;
            this.tpDryContact.Text = "Dry Contact";
            this.tpDryContact.UseVisualStyleBackColor = true;
            // 
            // cmsDryContact
            // 
            this.cmsDryContact.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRefresh_EnableDryContact,
            this.tsmRefresh_DryContactInformation,
            this.tsmRefresh_CommandsOfCurrentDryContact,
            this.toolStripSeparator2,
            this.tsmRefresh_All});
            this.cmsDryContact.Name = "cmsDryContact";
            this.cmsDryContact.Size = new System.Drawing.Size(324, 120);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(320, 6);
            // 
            // tsmRefresh_All
            // 
            this.tsmRefresh_All.ForeColor = System.Drawing.Color.Red;
            this.tsmRefresh_All.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh_All.Image")));
            this.tsmRefresh_All.Name = "tsmRefresh_All";
            this.tsmRefresh_All.Size = new System.Drawing.Size(323, 22);
            this.tsmRefresh_All.Text = "Refresh All";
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
            this.grpEnableDryContact.TabIndex = 1;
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
            this.grpCommand.TabIndex = 5;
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.dgvCommandsOfCurrentDryContact.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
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
            this.grpDryContactInformation.TabIndex = 4;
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
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            this.dgvDryContactInformation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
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
            // frmSWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(722, 312);
            this.Name = "frmSWave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "S-Wave Configuration Software v1.0.2";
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

        private System.Windows.Forms.TabPage tpDryContact;
        private System.Windows.Forms.GroupBox grpCommand;
        private System.Windows.Forms.GroupBox grpDryContactInformation;
        private System.Windows.Forms.DataGridView dgvDryContactInformation;
        private System.Windows.Forms.DataGridView dgvCommandsOfCurrentDryContact;
        private System.Windows.Forms.GroupBox grpEnableDryContact;
        private System.Windows.Forms.Button btnSave_EnableDryContact;
        private System.Windows.Forms.CheckBox chkEnableDryContact4;
        private System.Windows.Forms.CheckBox chkEnableDryContact3;
        private System.Windows.Forms.CheckBox chkEnableDryContact2;
        private System.Windows.Forms.CheckBox chkEnableDryContact1;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.TextBox txtCommand_To;
        private System.Windows.Forms.Label lblCommand_To;
        private System.Windows.Forms.TextBox txtCommand_From;
        private System.Windows.Forms.Label lblCommand_From;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.ContextMenuStrip cmsDryContact;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_EnableDryContact;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_DryContactInformation;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_CommandsOfCurrentDryContact;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_All;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_DryContact_Mode;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_DryContact_Remark;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh_DryContact_Delay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.CheckBox chkType;
        private System.Windows.Forms.CheckBox chkMode;
        private System.Windows.Forms.CheckBox chkRemark;
        private System.Windows.Forms.CheckBox chkDelay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMode_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDelay;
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
    }
}
