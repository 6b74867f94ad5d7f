/*
 * Configures one device over a UDP protocol through three extra tabs: Channel (a dimmer and two
 * relays), Scene and Dry Contact. Every read or write fills the shared Variable.udpPackage with
 * the target subnet and device IDs, an operate code and a payload, sends it with
 * Variable.udpSocket.Send and usually pauses with Function.Delay. Replies come back through
 * _OnDataArrival, which switches on the operate code and writes into the controls and grids. Each
 * scene row keeps a SceneInfo struct in its Tag, so handlers copy it out, change it and assign it
 * back. The isRead and isScan flags keep change and click handlers quiet during bulk reads, and
 * switching tabs resizes the form and starts that tab's reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Products {
    public class frmTrailClick_1D2R : BaseForm_General {
        private TabPage tpChannel;
        private TabPage tpScene;
        private TabPage tpDryContact;
        private GroupBox grpChannel;
        private GroupBox grpDimmer;
        private Button btnSave_LowerLimit_HigherLimit;
        private NumericUpDown nudHigherLimit;
        private Label lblHigherLimit;
        private NumericUpDown nudLowerLimit;
        private Label lblLowerLimit;
        private Button btnSave_Remark_Dimmer;
        private TextBox txtRemark_Dimmer;
        private Label lblRemark_Dimmer;
        private GroupBox grpRelay_1;
        private Button btnSave_SwitchingOn_1;
        private NumericUpDown nudProtection_1;
        private Label lblDelay_Protection_1;
        private NumericUpDown nudSwitchingOn_1;
        private Label lblDelay_SwitchingOn_1;
        private Button btnSave_Remark_Relay_1;
        private TextBox txtRemark_Relay_1;
        private Label lblRemark_Relay_1;
        private ContextMenuStrip cmsChannel;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmRefresh_All;
        private ToolStripMenuItem tsmRefresh_Dimmer_LowerLimit;
        private ToolStripMenuItem tsmRefresh_Dimmer_HigherLimit;
        private ToolStripMenuItem tsmRefresh_Dimmer_Remark;
        private ToolStripMenuItem tsmRefresh_Dimmer;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmRefresh_Relay_SwitchingOn;
        private ToolStripMenuItem tsmRefresh_Relay_Protection;
        private ToolStripMenuItem tsmRefresh_Relay_Remark;
        private ToolStripMenuItem tsmRefresh_Relay;
        private Button btnSave_Protection_1;
        private GroupBox grpScene_Channel;
        private GroupBox grpScene_Relay_1;
        private ComboBox cboScene_Relay_ONOFFStatus_1;
        private Button btnSave_Scene_Relay_ONOFFStatus_1;
        private Label lblScene_Relay_ONOFFStatus_1;
        private TextBox txtScene_Relay_Remark_1;
        private Label lblScene_Relay_Remark_1;
        private GroupBox grpScene_Dimmer;
        private HScrollBar hsbScene_Dimmer_Intensity;
        private Button btnSave_Scene_Dimmer_Intensity;
        private NumericUpDown nudScene_Dimmer_Intensity;
        private Label lblScene_Dimmer_Intensity;
        private TextBox txtScene_Dimmer_Remark;
        private Label lblScene_Dimmer_Remark;
        private GroupBox grpScene_Resume;
        private Label lblSceneNO;
        private ComboBox cboScene_Resume;
        private Button btnSave_Scene_Resume;
        private GroupBox grpScene_Information;
        private DataGridView dgvScene;
        private Button btnRead_Scene;
        private Label lblSceneNO_From;
        private Label lblSceneNO_To;
        private TextBox txtSceneNO;
        private GroupBox grpScene_Modification;
        private Button btnModify_Scene_Remark;
        private Button btnSave_Scene_Modification;
        private Button btnModify_Scene_RunningTime;
        private NumericUpDown nudSceneNO_To;
        private NumericUpDown nudSceneNO_From;
        private PictureBox picError;
        private PictureBox picModify;
        private PictureBox picNormal;
        private Button btnCancel_Scene_Modification;
        private GroupBox grpEnableDryContact;
        private Button btnSave_EnableDryContact;
        private CheckBox chkEnableDryContact4;
        private CheckBox chkEnableDryContact3;
        private CheckBox chkEnableDryContact2;
        private CheckBox chkEnableDryContact1;
        private GroupBox grpCommand;
        private Button btnConfirm;
        private TextBox txtCommand_To;
        private Label lblCommand_To;
        private TextBox txtCommand_From;
        private Label lblCommand_From;
        private DataGridView dgvCommandsOfCurrentDryContact;
        private DataGridViewTextBoxColumn colCommand_NO;
        private DataGridViewTextBoxColumn colCommand_SubnetID;
        private DataGridViewTextBoxColumn colCommand_DeviceID;
        private DataGridViewTextBoxColumn colCommand_TypeID;
        private DataGridViewTextBoxColumn colCommand_Type;
        private DataGridViewTextBoxColumn colCommand_Parameter1ID;
        private DataGridViewTextBoxColumn colCommand_Parameter1;
        private DataGridViewTextBoxColumn colCommand_Parameter2ID;
        private DataGridViewTextBoxColumn colCommand_Parameter2;
        private DataGridViewTextBoxColumn colCommand_Parameter3ID_High;
        private DataGridViewTextBoxColumn colCommand_Parameter3ID_Low;
        private DataGridViewTextBoxColumn colCommand_Parameter3;
        private GroupBox grpDryContactInformation;
        private Label lblEdit;
        private DataGridView dgvDryContactInformation;
        private DataGridViewTextBoxColumn colNO;
        private DataGridViewTextBoxColumn colType_Value;
        private DataGridViewTextBoxColumn colType;
        private DataGridViewTextBoxColumn colMode_Value;
        private DataGridViewTextBoxColumn colMode;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colRemark;
        private DataGridViewTextBoxColumn colDelay;
        private CheckBox chkType;
        private CheckBox chkMode;
        private CheckBox chkRemark;
        private CheckBox chkDelay;
        private ContextMenuStrip cmsDryContact;
        private ToolStripMenuItem tsmRefresh_EnableDryContact;
        private ToolStripMenuItem tsmRefresh_DryContactInformation;
        private ToolStripMenuItem tsmRefresh_DryContact_Mode;
        private ToolStripMenuItem tsmRefresh_DryContact_Remark;
        private ToolStripMenuItem tsmRefresh_DryContact_Delay;
        private ToolStripMenuItem tsmRefresh_CommandsOfCurrentDryContact;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmRefresh_All_DryContact;
        private DataGridViewTextBoxColumn colScene_NO;
        private DataGridViewTextBoxColumn colScene_Remark;
        private DataGridViewTextBoxColumn colScene_RunningTime;
        private DataGridViewImageColumn colScene_Status;
        private DataGridViewTextBoxColumn colScene_StatusValue;
        private GroupBox grpRelay_2;
        private Button btnSave_Protection_2;
        private Button btnSave_SwitchingOn_2;
        private NumericUpDown nudProtection_2;
        private Label lblDelay_Protection_2;
        private NumericUpDown nudSwitchingOn_2;
        private Label lblDelay_SwitchingOn_2;
        private Button btnSave_Remark_Relay_2;
        private TextBox txtRemark_Relay_2;
        private Label lblRemark_Relay_2;
        private GroupBox grpScene_Relay_2;
        private ComboBox cboScene_Relay_ONOFFStatus_2;
        private Button btnSave_Scene_Relay_ONOFFStatus_2;
        private Label lblScene_Relay_ONOFFStatus_2;
        private TextBox txtScene_Relay_Remark_2;
        private Label lblScene_Relay_Remark_2;

        /// <summary>
        /// Owns the two context menus, which are created with this container, so Dispose releases
        /// them together with the form.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Set by ReadScene while the scene grid is rebuilt. The cell, combo and intensity handlers
        /// check it so that values written by replies are neither marked as modified nor copied
        /// back into the row Tags.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Holds "Scene Remark", "Scene Running Time" or an empty string. It picks the batch that
        /// btnSave_Scene_Modification_Click sends, and only the running-time value lets
        /// dgvScene_CellClick open the time picker.
        /// </summary>
        private string modify = string.Empty;
        /// <summary>
        /// Scratch copy shared by many handlers. SceneInfo is a struct, so every change made to
        /// this field is lost unless it is assigned back to the row's Tag.
        /// </summary>
        private SceneInfo sceneInfo = default(SceneInfo);
        /// <summary>
        /// A single picker reused for every running-time edit. dgvScene_CellClick moves it over the
        /// clicked cell, and dgvScene_CellLeave hides it again.
        /// </summary>
        private DateTimePicker date = new DateTimePicker();
        /// <summary>
        /// The scene row whose operate-code 9 reply is awaited. The reply handler copies
        /// running_High_Saved and running_Low_Saved into this row's Tag, or marks the row as
        /// failed.
        /// </summary>
        private DataGridViewRow dgvr_Saved = null;
        /// <summary>
        /// High and low bytes of the running time last sent with operate code 8. They are stored
        /// here until the reply confirms them, because the row's Tag keeps the last confirmed time
        /// and Cancel restores from it.
        /// </summary>
        private byte running_High_Saved = 0;
        private byte running_Low_Saved = 0;
        /// <summary>
        /// Contact number given to the next rows that GetDryContactType adds. ReadDryContactType
        /// resets it to 1, and it rises once per contact rather than once per grid row.
        /// </summary>
        private int row = 0;
        /// <summary>
        /// True while ReadDryContactType is clearing and refilling the contact grid. Grid clicks
        /// and Confirm do not request commands while it is set.
        /// </summary>
        private bool isScan = false;

        /// <summary>
        /// Disposes the component container first, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs and their controls. The repeated SetChildIndex(…, 0) calls each
        /// move a page to the front, so the final tab order is General, Channel, Scene, Dry
        /// Contact. The switching-on boxes step by the decimal {1,0,0,65536}, which is 0.1 (scale
        /// 1), and run from 0.0 to 25.0 seconds. Protection runs from 0 to 60 minutes, and scene
        /// numbers run from 0 to 12. The intensity scroll bar has Maximum 109 with the default
        /// LargeChange of 10, so the highest value a user can reach is 109 − 10 + 1 = 100, the same
        /// as the numeric box.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTrailClick_1D2R));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            tpChannel = new TabPage();
            cmsChannel = new ContextMenuStrip(components);
            tsmRefresh_Dimmer_LowerLimit = new ToolStripMenuItem();
            tsmRefresh_Dimmer_HigherLimit = new ToolStripMenuItem();
            tsmRefresh_Dimmer_Remark = new ToolStripMenuItem();
            tsmRefresh_Dimmer = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmRefresh_Relay_SwitchingOn = new ToolStripMenuItem();
            tsmRefresh_Relay_Protection = new ToolStripMenuItem();
            tsmRefresh_Relay_Remark = new ToolStripMenuItem();
            tsmRefresh_Relay = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            tsmRefresh_All = new ToolStripMenuItem();
            grpChannel = new GroupBox();
            grpRelay_2 = new GroupBox();
            btnSave_Protection_2 = new Button();
            btnSave_SwitchingOn_2 = new Button();
            nudProtection_2 = new NumericUpDown();
            lblDelay_Protection_2 = new Label();
            nudSwitchingOn_2 = new NumericUpDown();
            lblDelay_SwitchingOn_2 = new Label();
            btnSave_Remark_Relay_2 = new Button();
            txtRemark_Relay_2 = new TextBox();
            lblRemark_Relay_2 = new Label();
            grpRelay_1 = new GroupBox();
            btnSave_Protection_1 = new Button();
            btnSave_SwitchingOn_1 = new Button();
            nudProtection_1 = new NumericUpDown();
            lblDelay_Protection_1 = new Label();
            nudSwitchingOn_1 = new NumericUpDown();
            lblDelay_SwitchingOn_1 = new Label();
            btnSave_Remark_Relay_1 = new Button();
            txtRemark_Relay_1 = new TextBox();
            lblRemark_Relay_1 = new Label();
            grpDimmer = new GroupBox();
            btnSave_LowerLimit_HigherLimit = new Button();
            nudHigherLimit = new NumericUpDown();
            lblHigherLimit = new Label();
            nudLowerLimit = new NumericUpDown();
            lblLowerLimit = new Label();
            btnSave_Remark_Dimmer = new Button();
            txtRemark_Dimmer = new TextBox();
            lblRemark_Dimmer = new Label();
            tpScene = new TabPage();
            grpScene_Channel = new GroupBox();
            grpScene_Relay_2 = new GroupBox();
            cboScene_Relay_ONOFFStatus_2 = new ComboBox();
            btnSave_Scene_Relay_ONOFFStatus_2 = new Button();
            lblScene_Relay_ONOFFStatus_2 = new Label();
            txtScene_Relay_Remark_2 = new TextBox();
            lblScene_Relay_Remark_2 = new Label();
            grpScene_Relay_1 = new GroupBox();
            cboScene_Relay_ONOFFStatus_1 = new ComboBox();
            btnSave_Scene_Relay_ONOFFStatus_1 = new Button();
            lblScene_Relay_ONOFFStatus_1 = new Label();
            txtScene_Relay_Remark_1 = new TextBox();
            lblScene_Relay_Remark_1 = new Label();
            grpScene_Dimmer = new GroupBox();
            hsbScene_Dimmer_Intensity = new HScrollBar();
            btnSave_Scene_Dimmer_Intensity = new Button();
            nudScene_Dimmer_Intensity = new NumericUpDown();
            lblScene_Dimmer_Intensity = new Label();
            txtScene_Dimmer_Remark = new TextBox();
            lblScene_Dimmer_Remark = new Label();
            grpScene_Resume = new GroupBox();
            txtSceneNO = new TextBox();
            lblSceneNO = new Label();
            cboScene_Resume = new ComboBox();
            btnSave_Scene_Resume = new Button();
            grpScene_Information = new GroupBox();
            picError = new PictureBox();
            picModify = new PictureBox();
            picNormal = new PictureBox();
            grpScene_Modification = new GroupBox();
            btnModify_Scene_Remark = new Button();
            btnModify_Scene_RunningTime = new Button();
            btnCancel_Scene_Modification = new Button();
            btnSave_Scene_Modification = new Button();
            dgvScene = new DataGridView();
            colScene_NO = new DataGridViewTextBoxColumn();
            colScene_Remark = new DataGridViewTextBoxColumn();
            colScene_RunningTime = new DataGridViewTextBoxColumn();
            colScene_Status = new DataGridViewImageColumn();
            colScene_StatusValue = new DataGridViewTextBoxColumn();
            btnRead_Scene = new Button();
            lblSceneNO_From = new Label();
            lblSceneNO_To = new Label();
            nudSceneNO_To = new NumericUpDown();
            nudSceneNO_From = new NumericUpDown();
            tpDryContact = new TabPage();
            cmsDryContact = new ContextMenuStrip(components);
            tsmRefresh_EnableDryContact = new ToolStripMenuItem();
            tsmRefresh_DryContactInformation = new ToolStripMenuItem();
            tsmRefresh_DryContact_Mode = new ToolStripMenuItem();
            tsmRefresh_DryContact_Remark = new ToolStripMenuItem();
            tsmRefresh_DryContact_Delay = new ToolStripMenuItem();
            tsmRefresh_CommandsOfCurrentDryContact = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            tsmRefresh_All_DryContact = new ToolStripMenuItem();
            grpEnableDryContact = new GroupBox();
            btnSave_EnableDryContact = new Button();
            chkEnableDryContact4 = new CheckBox();
            chkEnableDryContact3 = new CheckBox();
            chkEnableDryContact2 = new CheckBox();
            chkEnableDryContact1 = new CheckBox();
            grpCommand = new GroupBox();
            btnConfirm = new Button();
            txtCommand_To = new TextBox();
            lblCommand_To = new Label();
            txtCommand_From = new TextBox();
            lblCommand_From = new Label();
            dgvCommandsOfCurrentDryContact = new DataGridView();
            colCommand_NO = new DataGridViewTextBoxColumn();
            colCommand_SubnetID = new DataGridViewTextBoxColumn();
            colCommand_DeviceID = new DataGridViewTextBoxColumn();
            colCommand_TypeID = new DataGridViewTextBoxColumn();
            colCommand_Type = new DataGridViewTextBoxColumn();
            colCommand_Parameter1ID = new DataGridViewTextBoxColumn();
            colCommand_Parameter1 = new DataGridViewTextBoxColumn();
            colCommand_Parameter2ID = new DataGridViewTextBoxColumn();
            colCommand_Parameter2 = new DataGridViewTextBoxColumn();
            colCommand_Parameter3ID_High = new DataGridViewTextBoxColumn();
            colCommand_Parameter3ID_Low = new DataGridViewTextBoxColumn();
            colCommand_Parameter3 = new DataGridViewTextBoxColumn();
            grpDryContactInformation = new GroupBox();
            lblEdit = new Label();
            dgvDryContactInformation = new DataGridView();
            colNO = new DataGridViewTextBoxColumn();
            colType_Value = new DataGridViewTextBoxColumn();
            colType = new DataGridViewTextBoxColumn();
            colMode_Value = new DataGridViewTextBoxColumn();
            colMode = new DataGridViewTextBoxColumn();
            colStatus = new DataGridViewTextBoxColumn();
            colRemark = new DataGridViewTextBoxColumn();
            colDelay = new DataGridViewTextBoxColumn();
            chkType = new CheckBox();
            chkMode = new CheckBox();
            chkRemark = new CheckBox();
            chkDelay = new CheckBox();
            grpProductPicture.SuspendLayout();
            ((ISupportInitialize)picProductPicture).BeginInit();
            grpDeviceInformation.SuspendLayout();
            tbcDevice.SuspendLayout();
            tpGeneral.SuspendLayout();
            ((ISupportInitialize)picSettings).BeginInit();
            ((ISupportInitialize)picRefresh).BeginInit();
            ((ISupportInitialize)picVersion).BeginInit();
            tpChannel.SuspendLayout();
            cmsChannel.SuspendLayout();
            grpChannel.SuspendLayout();
            grpRelay_2.SuspendLayout();
            ((ISupportInitialize)nudProtection_2).BeginInit();
            ((ISupportInitialize)nudSwitchingOn_2).BeginInit();
            grpRelay_1.SuspendLayout();
            ((ISupportInitialize)nudProtection_1).BeginInit();
            ((ISupportInitialize)nudSwitchingOn_1).BeginInit();
            grpDimmer.SuspendLayout();
            ((ISupportInitialize)nudHigherLimit).BeginInit();
            ((ISupportInitialize)nudLowerLimit).BeginInit();
            tpScene.SuspendLayout();
            grpScene_Channel.SuspendLayout();
            grpScene_Relay_2.SuspendLayout();
            grpScene_Relay_1.SuspendLayout();
            grpScene_Dimmer.SuspendLayout();
            ((ISupportInitialize)nudScene_Dimmer_Intensity).BeginInit();
            grpScene_Resume.SuspendLayout();
            grpScene_Information.SuspendLayout();
            ((ISupportInitialize)picError).BeginInit();
            ((ISupportInitialize)picModify).BeginInit();
            ((ISupportInitialize)picNormal).BeginInit();
            grpScene_Modification.SuspendLayout();
            ((ISupportInitialize)dgvScene).BeginInit();
            ((ISupportInitialize)nudSceneNO_To).BeginInit();
            ((ISupportInitialize)nudSceneNO_From).BeginInit();
            tpDryContact.SuspendLayout();
            cmsDryContact.SuspendLayout();
            grpEnableDryContact.SuspendLayout();
            grpCommand.SuspendLayout();
            ((ISupportInitialize)dgvCommandsOfCurrentDryContact).BeginInit();
            grpDryContactInformation.SuspendLayout();
            ((ISupportInitialize)dgvDryContactInformation).BeginInit();
            SuspendLayout();
            //
            // picProductPicture
            //
            picProductPicture.Image = (Image)resources.GetObject("picProductPicture.Image");
            //
            // tbcDevice
            //
            tbcDevice.Controls.Add(tpChannel);
            tbcDevice.Controls.Add(tpScene);
            tbcDevice.Controls.Add(tpDryContact);
            tbcDevice.Controls.SetChildIndex(tpDryContact, 0);
            tbcDevice.Controls.SetChildIndex(tpScene, 0);
            tbcDevice.Controls.SetChildIndex(tpChannel, 0);
            tbcDevice.Controls.SetChildIndex(tpGeneral, 0);
            //
            // nyiApplication
            //
            nyiApplication.Text = "1D1R";
            //
            // tpChannel
            //
            tpChannel.ContextMenuStrip = cmsChannel;
            tpChannel.Controls.Add(grpChannel);
            tpChannel.Location = new Point(4, 22);
            tpChannel.Name = "tpChannel";
            tpChannel.Padding = new Padding(3);
            tpChannel.Size = new Size(714, 286);
            tpChannel.TabIndex = 1;
            tpChannel.Text = "Channel";
            tpChannel.UseVisualStyleBackColor = true;
            //
            // cmsChannel
            //
            cmsChannel.Items.AddRange(new ToolStripItem[] {
                tsmRefresh_Dimmer_LowerLimit,
                tsmRefresh_Dimmer_HigherLimit,
                tsmRefresh_Dimmer_Remark,
                tsmRefresh_Dimmer,
                toolStripSeparator1,
                tsmRefresh_Relay_SwitchingOn,
                tsmRefresh_Relay_Protection,
                tsmRefresh_Relay_Remark,
                tsmRefresh_Relay,
                toolStripSeparator2,
                tsmRefresh_All});
            cmsChannel.Name = "cmsDryContact";
            cmsChannel.Size = new Size(271, 214);
            //
            // tsmRefresh_Dimmer_LowerLimit
            //
            tsmRefresh_Dimmer_LowerLimit.Image = (Image)resources.GetObject("tsmRefresh_Dimmer_LowerLimit.Image");
            tsmRefresh_Dimmer_LowerLimit.Name = "tsmRefresh_Dimmer_LowerLimit";
            tsmRefresh_Dimmer_LowerLimit.Size = new Size(270, 22);
            tsmRefresh_Dimmer_LowerLimit.Text = "Refresh Dimmer Lower Limit";
            //
            // tsmRefresh_Dimmer_HigherLimit
            //
            tsmRefresh_Dimmer_HigherLimit.Image = (Image)resources.GetObject("tsmRefresh_Dimmer_HigherLimit.Image");
            tsmRefresh_Dimmer_HigherLimit.Name = "tsmRefresh_Dimmer_HigherLimit";
            tsmRefresh_Dimmer_HigherLimit.Size = new Size(270, 22);
            tsmRefresh_Dimmer_HigherLimit.Text = "Refresh Dimmer Higher Limit";
            //
            // tsmRefresh_Dimmer_Remark
            //
            tsmRefresh_Dimmer_Remark.Image = (Image)resources.GetObject("tsmRefresh_Dimmer_Remark.Image");
            tsmRefresh_Dimmer_Remark.Name = "tsmRefresh_Dimmer_Remark";
            tsmRefresh_Dimmer_Remark.Size = new Size(270, 22);
            tsmRefresh_Dimmer_Remark.Text = "Refresh Dimmer Remark";
            //
            // tsmRefresh_Dimmer
            //
            tsmRefresh_Dimmer.ForeColor = Color.Red;
            tsmRefresh_Dimmer.Image = (Image)resources.GetObject("tsmRefresh_Dimmer.Image");
            tsmRefresh_Dimmer.Name = "tsmRefresh_Dimmer";
            tsmRefresh_Dimmer.Size = new Size(270, 22);
            tsmRefresh_Dimmer.Text = "Refresh Dimmer";
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(267, 6);
            //
            // tsmRefresh_Relay_SwitchingOn
            //
            tsmRefresh_Relay_SwitchingOn.Image = (Image)resources.GetObject("tsmRefresh_Relay_SwitchingOn.Image");
            tsmRefresh_Relay_SwitchingOn.Name = "tsmRefresh_Relay_SwitchingOn";
            tsmRefresh_Relay_SwitchingOn.Size = new Size(270, 22);
            tsmRefresh_Relay_SwitchingOn.Text = "Refresh Relay Switching On Delay";
            //
            // tsmRefresh_Relay_Protection
            //
            tsmRefresh_Relay_Protection.Image = (Image)resources.GetObject("tsmRefresh_Relay_Protection.Image");
            tsmRefresh_Relay_Protection.Name = "tsmRefresh_Relay_Protection";
            tsmRefresh_Relay_Protection.Size = new Size(270, 22);
            tsmRefresh_Relay_Protection.Text = "Refresh Relay Protection Delay";
            //
            // tsmRefresh_Relay_Remark
            //
            tsmRefresh_Relay_Remark.Image = (Image)resources.GetObject("tsmRefresh_Relay_Remark.Image");
            tsmRefresh_Relay_Remark.Name = "tsmRefresh_Relay_Remark";
            tsmRefresh_Relay_Remark.Size = new Size(270, 22);
            tsmRefresh_Relay_Remark.Text = "Refresh Relay Remark";
            //
            // tsmRefresh_Relay
            //
            tsmRefresh_Relay.ForeColor = Color.Red;
            tsmRefresh_Relay.Image = (Image)resources.GetObject("tsmRefresh_Relay.Image");
            tsmRefresh_Relay.Name = "tsmRefresh_Relay";
            tsmRefresh_Relay.Size = new Size(270, 22);
            tsmRefresh_Relay.Text = "Refresh Relay";
            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(267, 6);
            //
            // tsmRefresh_All
            //
            tsmRefresh_All.ForeColor = Color.Red;
            tsmRefresh_All.Image = (Image)resources.GetObject("tsmRefresh_All.Image");
            tsmRefresh_All.Name = "tsmRefresh_All";
            tsmRefresh_All.Size = new Size(270, 22);
            tsmRefresh_All.Text = "Refresh All Of Them";
            //
            // grpChannel
            //
            grpChannel.Controls.Add(grpRelay_2);
            grpChannel.Controls.Add(grpRelay_1);
            grpChannel.Controls.Add(grpDimmer);
            grpChannel.Location = new Point(6, 6);
            grpChannel.Name = "grpChannel";
            grpChannel.Size = new Size(571, 404);
            grpChannel.TabIndex = 0;
            grpChannel.TabStop = false;
            grpChannel.Text = "Channel Information";
            //
            // grpRelay_2
            //
            grpRelay_2.Controls.Add(btnSave_Protection_2);
            grpRelay_2.Controls.Add(btnSave_SwitchingOn_2);
            grpRelay_2.Controls.Add(nudProtection_2);
            grpRelay_2.Controls.Add(lblDelay_Protection_2);
            grpRelay_2.Controls.Add(nudSwitchingOn_2);
            grpRelay_2.Controls.Add(lblDelay_SwitchingOn_2);
            grpRelay_2.Controls.Add(btnSave_Remark_Relay_2);
            grpRelay_2.Controls.Add(txtRemark_Relay_2);
            grpRelay_2.Controls.Add(lblRemark_Relay_2);
            grpRelay_2.Location = new Point(6, 276);
            grpRelay_2.Name = "grpRelay_2";
            grpRelay_2.Size = new Size(559, 122);
            grpRelay_2.TabIndex = 2;
            grpRelay_2.TabStop = false;
            grpRelay_2.Text = "Relay - 2";
            //
            // btnSave_Protection_2
            //
            btnSave_Protection_2.Location = new Point(478, 44);
            btnSave_Protection_2.Name = "btnSave_Protection_2";
            btnSave_Protection_2.Size = new Size(75, 23);
            btnSave_Protection_2.TabIndex = 9;
            btnSave_Protection_2.TabStop = false;
            btnSave_Protection_2.Text = "Save";
            btnSave_Protection_2.UseVisualStyleBackColor = true;
            //
            // btnSave_SwitchingOn_2
            //
            btnSave_SwitchingOn_2.Location = new Point(478, 17);
            btnSave_SwitchingOn_2.Name = "btnSave_SwitchingOn_2";
            btnSave_SwitchingOn_2.Size = new Size(75, 23);
            btnSave_SwitchingOn_2.TabIndex = 3;
            btnSave_SwitchingOn_2.TabStop = false;
            btnSave_SwitchingOn_2.Text = "Save";
            btnSave_SwitchingOn_2.UseVisualStyleBackColor = true;
            //
            // nudProtection_2
            //
            nudProtection_2.Location = new Point(188, 47);
            nudProtection_2.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            nudProtection_2.Name = "nudProtection_2";
            nudProtection_2.Size = new Size(284, 21);
            nudProtection_2.TabIndex = 1;
            nudProtection_2.TextAlign = HorizontalAlignment.Center;
            //
            // lblDelay_Protection_2
            //
            lblDelay_Protection_2.AutoSize = true;
            lblDelay_Protection_2.Location = new Point(6, 49);
            lblDelay_Protection_2.Name = "lblDelay_Protection_2";
            lblDelay_Protection_2.Size = new Size(149, 12);
            lblDelay_Protection_2.TabIndex = 8;
            lblDelay_Protection_2.Text = "Protection Delay (mins):";
            //
            // nudSwitchingOn_2
            //
            nudSwitchingOn_2.DecimalPlaces = 1;
            nudSwitchingOn_2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudSwitchingOn_2.Location = new Point(188, 20);
            nudSwitchingOn_2.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            nudSwitchingOn_2.Name = "nudSwitchingOn_2";
            nudSwitchingOn_2.Size = new Size(284, 21);
            nudSwitchingOn_2.TabIndex = 0;
            nudSwitchingOn_2.TextAlign = HorizontalAlignment.Center;
            //
            // lblDelay_SwitchingOn_2
            //
            lblDelay_SwitchingOn_2.AutoSize = true;
            lblDelay_SwitchingOn_2.Location = new Point(6, 22);
            lblDelay_SwitchingOn_2.Name = "lblDelay_SwitchingOn_2";
            lblDelay_SwitchingOn_2.Size = new Size(143, 12);
            lblDelay_SwitchingOn_2.TabIndex = 6;
            lblDelay_SwitchingOn_2.Text = "Switching On Delay (s):";
            //
            // btnSave_Remark_Relay_2
            //
            btnSave_Remark_Relay_2.Location = new Point(478, 72);
            btnSave_Remark_Relay_2.Name = "btnSave_Remark_Relay_2";
            btnSave_Remark_Relay_2.Size = new Size(75, 23);
            btnSave_Remark_Relay_2.TabIndex = 4;
            btnSave_Remark_Relay_2.TabStop = false;
            btnSave_Remark_Relay_2.Text = "Save";
            btnSave_Remark_Relay_2.UseVisualStyleBackColor = true;
            //
            // txtRemark_Relay_2
            //
            txtRemark_Relay_2.Location = new Point(188, 74);
            txtRemark_Relay_2.MaxLength = 20;
            txtRemark_Relay_2.Multiline = true;
            txtRemark_Relay_2.Name = "txtRemark_Relay_2";
            txtRemark_Relay_2.ScrollBars = ScrollBars.Vertical;
            txtRemark_Relay_2.Size = new Size(284, 42);
            txtRemark_Relay_2.TabIndex = 2;
            //
            // lblRemark_Relay_2
            //
            lblRemark_Relay_2.AutoSize = true;
            lblRemark_Relay_2.Location = new Point(6, 77);
            lblRemark_Relay_2.Name = "lblRemark_Relay_2";
            lblRemark_Relay_2.Size = new Size(47, 12);
            lblRemark_Relay_2.TabIndex = 3;
            lblRemark_Relay_2.Text = "Remark:";
            //
            // grpRelay_1
            //
            grpRelay_1.Controls.Add(btnSave_Protection_1);
            grpRelay_1.Controls.Add(btnSave_SwitchingOn_1);
            grpRelay_1.Controls.Add(nudProtection_1);
            grpRelay_1.Controls.Add(lblDelay_Protection_1);
            grpRelay_1.Controls.Add(nudSwitchingOn_1);
            grpRelay_1.Controls.Add(lblDelay_SwitchingOn_1);
            grpRelay_1.Controls.Add(btnSave_Remark_Relay_1);
            grpRelay_1.Controls.Add(txtRemark_Relay_1);
            grpRelay_1.Controls.Add(lblRemark_Relay_1);
            grpRelay_1.Location = new Point(6, 148);
            grpRelay_1.Name = "grpRelay_1";
            grpRelay_1.Size = new Size(559, 122);
            grpRelay_1.TabIndex = 1;
            grpRelay_1.TabStop = false;
            grpRelay_1.Text = "Relay - 1";
            //
            // btnSave_Protection_1
            //
            btnSave_Protection_1.Location = new Point(478, 44);
            btnSave_Protection_1.Name = "btnSave_Protection_1";
            btnSave_Protection_1.Size = new Size(75, 23);
            btnSave_Protection_1.TabIndex = 9;
            btnSave_Protection_1.TabStop = false;
            btnSave_Protection_1.Text = "Save";
            btnSave_Protection_1.UseVisualStyleBackColor = true;
            //
            // btnSave_SwitchingOn_1
            //
            btnSave_SwitchingOn_1.Location = new Point(478, 17);
            btnSave_SwitchingOn_1.Name = "btnSave_SwitchingOn_1";
            btnSave_SwitchingOn_1.Size = new Size(75, 23);
            btnSave_SwitchingOn_1.TabIndex = 3;
            btnSave_SwitchingOn_1.TabStop = false;
            btnSave_SwitchingOn_1.Text = "Save";
            btnSave_SwitchingOn_1.UseVisualStyleBackColor = true;
            //
            // nudProtection_1
            //
            nudProtection_1.Location = new Point(188, 47);
            nudProtection_1.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            nudProtection_1.Name = "nudProtection_1";
            nudProtection_1.Size = new Size(284, 21);
            nudProtection_1.TabIndex = 1;
            nudProtection_1.TextAlign = HorizontalAlignment.Center;
            //
            // lblDelay_Protection_1
            //
            lblDelay_Protection_1.AutoSize = true;
            lblDelay_Protection_1.Location = new Point(6, 49);
            lblDelay_Protection_1.Name = "lblDelay_Protection_1";
            lblDelay_Protection_1.Size = new Size(149, 12);
            lblDelay_Protection_1.TabIndex = 8;
            lblDelay_Protection_1.Text = "Protection Delay (mins):";
            //
            // nudSwitchingOn_1
            //
            nudSwitchingOn_1.DecimalPlaces = 1;
            nudSwitchingOn_1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudSwitchingOn_1.Location = new Point(188, 20);
            nudSwitchingOn_1.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            nudSwitchingOn_1.Name = "nudSwitchingOn_1";
            nudSwitchingOn_1.Size = new Size(284, 21);
            nudSwitchingOn_1.TabIndex = 0;
            nudSwitchingOn_1.TextAlign = HorizontalAlignment.Center;
            //
            // lblDelay_SwitchingOn_1
            //
            lblDelay_SwitchingOn_1.AutoSize = true;
            lblDelay_SwitchingOn_1.Location = new Point(6, 22);
            lblDelay_SwitchingOn_1.Name = "lblDelay_SwitchingOn_1";
            lblDelay_SwitchingOn_1.Size = new Size(143, 12);
            lblDelay_SwitchingOn_1.TabIndex = 6;
            lblDelay_SwitchingOn_1.Text = "Switching On Delay (s):";
            //
            // btnSave_Remark_Relay_1
            //
            btnSave_Remark_Relay_1.Location = new Point(478, 72);
            btnSave_Remark_Relay_1.Name = "btnSave_Remark_Relay_1";
            btnSave_Remark_Relay_1.Size = new Size(75, 23);
            btnSave_Remark_Relay_1.TabIndex = 4;
            btnSave_Remark_Relay_1.TabStop = false;
            btnSave_Remark_Relay_1.Text = "Save";
            btnSave_Remark_Relay_1.UseVisualStyleBackColor = true;
            //
            // txtRemark_Relay_1
            //
            txtRemark_Relay_1.Location = new Point(188, 74);
            txtRemark_Relay_1.MaxLength = 20;
            txtRemark_Relay_1.Multiline = true;
            txtRemark_Relay_1.Name = "txtRemark_Relay_1";
            txtRemark_Relay_1.ScrollBars = ScrollBars.Vertical;
            txtRemark_Relay_1.Size = new Size(284, 42);
            txtRemark_Relay_1.TabIndex = 2;
            //
            // lblRemark_Relay_1
            //
            lblRemark_Relay_1.AutoSize = true;
            lblRemark_Relay_1.Location = new Point(6, 77);
            lblRemark_Relay_1.Name = "lblRemark_Relay_1";
            lblRemark_Relay_1.Size = new Size(47, 12);
            lblRemark_Relay_1.TabIndex = 3;
            lblRemark_Relay_1.Text = "Remark:";
            //
            // grpDimmer
            //
            grpDimmer.Controls.Add(btnSave_LowerLimit_HigherLimit);
            grpDimmer.Controls.Add(nudHigherLimit);
            grpDimmer.Controls.Add(lblHigherLimit);
            grpDimmer.Controls.Add(nudLowerLimit);
            grpDimmer.Controls.Add(lblLowerLimit);
            grpDimmer.Controls.Add(btnSave_Remark_Dimmer);
            grpDimmer.Controls.Add(txtRemark_Dimmer);
            grpDimmer.Controls.Add(lblRemark_Dimmer);
            grpDimmer.Location = new Point(6, 20);
            grpDimmer.Name = "grpDimmer";
            grpDimmer.Size = new Size(559, 122);
            grpDimmer.TabIndex = 0;
            grpDimmer.TabStop = false;
            grpDimmer.Text = "Dimmer";
            //
            // btnSave_LowerLimit_HigherLimit
            //
            btnSave_LowerLimit_HigherLimit.Location = new Point(478, 17);
            btnSave_LowerLimit_HigherLimit.Name = "btnSave_LowerLimit_HigherLimit";
            btnSave_LowerLimit_HigherLimit.Size = new Size(75, 23);
            btnSave_LowerLimit_HigherLimit.TabIndex = 3;
            btnSave_LowerLimit_HigherLimit.TabStop = false;
            btnSave_LowerLimit_HigherLimit.Text = "Save";
            btnSave_LowerLimit_HigherLimit.UseVisualStyleBackColor = true;
            //
            // nudHigherLimit
            //
            nudHigherLimit.Location = new Point(188, 47);
            nudHigherLimit.Name = "nudHigherLimit";
            nudHigherLimit.Size = new Size(284, 21);
            nudHigherLimit.TabIndex = 1;
            nudHigherLimit.TextAlign = HorizontalAlignment.Center;
            nudHigherLimit.Value = new decimal(new int[] { 100, 0, 0, 0 });
            //
            // lblHigherLimit
            //
            lblHigherLimit.AutoSize = true;
            lblHigherLimit.Location = new Point(6, 49);
            lblHigherLimit.Name = "lblHigherLimit";
            lblHigherLimit.Size = new Size(83, 12);
            lblHigherLimit.TabIndex = 8;
            lblHigherLimit.Text = "Higher Limit:";
            //
            // nudLowerLimit
            //
            nudLowerLimit.Location = new Point(188, 20);
            nudLowerLimit.Name = "nudLowerLimit";
            nudLowerLimit.Size = new Size(284, 21);
            nudLowerLimit.TabIndex = 0;
            nudLowerLimit.TextAlign = HorizontalAlignment.Center;
            //
            // lblLowerLimit
            //
            lblLowerLimit.AutoSize = true;
            lblLowerLimit.Location = new Point(6, 22);
            lblLowerLimit.Name = "lblLowerLimit";
            lblLowerLimit.Size = new Size(77, 12);
            lblLowerLimit.TabIndex = 6;
            lblLowerLimit.Text = "Lower Limit:";
            //
            // btnSave_Remark_Dimmer
            //
            btnSave_Remark_Dimmer.Location = new Point(478, 72);
            btnSave_Remark_Dimmer.Name = "btnSave_Remark_Dimmer";
            btnSave_Remark_Dimmer.Size = new Size(75, 23);
            btnSave_Remark_Dimmer.TabIndex = 4;
            btnSave_Remark_Dimmer.TabStop = false;
            btnSave_Remark_Dimmer.Text = "Save";
            btnSave_Remark_Dimmer.UseVisualStyleBackColor = true;
            //
            // txtRemark_Dimmer
            //
            txtRemark_Dimmer.Location = new Point(188, 74);
            txtRemark_Dimmer.MaxLength = 20;
            txtRemark_Dimmer.Multiline = true;
            txtRemark_Dimmer.Name = "txtRemark_Dimmer";
            txtRemark_Dimmer.ScrollBars = ScrollBars.Vertical;
            txtRemark_Dimmer.Size = new Size(284, 42);
            txtRemark_Dimmer.TabIndex = 2;
            //
            // lblRemark_Dimmer
            //
            lblRemark_Dimmer.AutoSize = true;
            lblRemark_Dimmer.Location = new Point(6, 77);
            lblRemark_Dimmer.Name = "lblRemark_Dimmer";
            lblRemark_Dimmer.Size = new Size(47, 12);
            lblRemark_Dimmer.TabIndex = 3;
            lblRemark_Dimmer.Text = "Remark:";
            //
            // tpScene
            //
            tpScene.Controls.Add(grpScene_Channel);
            tpScene.Controls.Add(grpScene_Resume);
            tpScene.Controls.Add(grpScene_Information);
            tpScene.Location = new Point(4, 22);
            tpScene.Name = "tpScene";
            tpScene.Padding = new Padding(3);
            tpScene.Size = new Size(714, 286);
            tpScene.TabIndex = 2;
            tpScene.Text = "Scene";
            tpScene.UseVisualStyleBackColor = true;
            //
            // grpScene_Channel
            //
            grpScene_Channel.Controls.Add(grpScene_Relay_2);
            grpScene_Channel.Controls.Add(grpScene_Relay_1);
            grpScene_Channel.Controls.Add(grpScene_Dimmer);
            grpScene_Channel.Location = new Point(470, 59);
            grpScene_Channel.Name = "grpScene_Channel";
            grpScene_Channel.Size = new Size(519, 323);
            grpScene_Channel.TabIndex = 6;
            grpScene_Channel.TabStop = false;
            grpScene_Channel.Text = "Channel Information";
            //
            // grpScene_Relay_2
            //
            grpScene_Relay_2.Controls.Add(cboScene_Relay_ONOFFStatus_2);
            grpScene_Relay_2.Controls.Add(btnSave_Scene_Relay_ONOFFStatus_2);
            grpScene_Relay_2.Controls.Add(lblScene_Relay_ONOFFStatus_2);
            grpScene_Relay_2.Controls.Add(txtScene_Relay_Remark_2);
            grpScene_Relay_2.Controls.Add(lblScene_Relay_Remark_2);
            grpScene_Relay_2.Location = new Point(6, 222);
            grpScene_Relay_2.Name = "grpScene_Relay_2";
            grpScene_Relay_2.Size = new Size(507, 95);
            grpScene_Relay_2.TabIndex = 3;
            grpScene_Relay_2.TabStop = false;
            grpScene_Relay_2.Text = "Relay - 2";
            //
            // cboScene_Relay_ONOFFStatus_2
            //
            cboScene_Relay_ONOFFStatus_2.DropDownStyle = ComboBoxStyle.DropDownList;
            cboScene_Relay_ONOFFStatus_2.FormattingEnabled = true;
            cboScene_Relay_ONOFFStatus_2.Location = new Point(161, 19);
            cboScene_Relay_ONOFFStatus_2.Name = "cboScene_Relay_ONOFFStatus_2";
            cboScene_Relay_ONOFFStatus_2.Size = new Size(259, 20);
            cboScene_Relay_ONOFFStatus_2.TabIndex = 7;
            //
            // btnSave_Scene_Relay_ONOFFStatus_2
            //
            btnSave_Scene_Relay_ONOFFStatus_2.Location = new Point(426, 17);
            btnSave_Scene_Relay_ONOFFStatus_2.Name = "btnSave_Scene_Relay_ONOFFStatus_2";
            btnSave_Scene_Relay_ONOFFStatus_2.Size = new Size(75, 23);
            btnSave_Scene_Relay_ONOFFStatus_2.TabIndex = 3;
            btnSave_Scene_Relay_ONOFFStatus_2.TabStop = false;
            btnSave_Scene_Relay_ONOFFStatus_2.Text = "Save";
            btnSave_Scene_Relay_ONOFFStatus_2.UseVisualStyleBackColor = true;
            //
            // lblScene_Relay_ONOFFStatus_2
            //
            lblScene_Relay_ONOFFStatus_2.AutoSize = true;
            lblScene_Relay_ONOFFStatus_2.Location = new Point(6, 22);
            lblScene_Relay_ONOFFStatus_2.Name = "lblScene_Relay_ONOFFStatus_2";
            lblScene_Relay_ONOFFStatus_2.Size = new Size(89, 12);
            lblScene_Relay_ONOFFStatus_2.TabIndex = 6;
            lblScene_Relay_ONOFFStatus_2.Text = "ON/OFF Status:";
            //
            // txtScene_Relay_Remark_2
            //
            txtScene_Relay_Remark_2.BackColor = SystemColors.Info;
            txtScene_Relay_Remark_2.Location = new Point(161, 47);
            txtScene_Relay_Remark_2.MaxLength = 20;
            txtScene_Relay_Remark_2.Multiline = true;
            txtScene_Relay_Remark_2.Name = "txtScene_Relay_Remark_2";
            txtScene_Relay_Remark_2.ReadOnly = true;
            txtScene_Relay_Remark_2.ScrollBars = ScrollBars.Vertical;
            txtScene_Relay_Remark_2.Size = new Size(259, 42);
            txtScene_Relay_Remark_2.TabIndex = 2;
            //
            // lblScene_Relay_Remark_2
            //
            lblScene_Relay_Remark_2.AutoSize = true;
            lblScene_Relay_Remark_2.Location = new Point(6, 50);
            lblScene_Relay_Remark_2.Name = "lblScene_Relay_Remark_2";
            lblScene_Relay_Remark_2.Size = new Size(47, 12);
            lblScene_Relay_Remark_2.TabIndex = 3;
            lblScene_Relay_Remark_2.Text = "Remark:";
            //
            // grpScene_Relay_1
            //
            grpScene_Relay_1.Controls.Add(cboScene_Relay_ONOFFStatus_1);
            grpScene_Relay_1.Controls.Add(btnSave_Scene_Relay_ONOFFStatus_1);
            grpScene_Relay_1.Controls.Add(lblScene_Relay_ONOFFStatus_1);
            grpScene_Relay_1.Controls.Add(txtScene_Relay_Remark_1);
            grpScene_Relay_1.Controls.Add(lblScene_Relay_Remark_1);
            grpScene_Relay_1.Location = new Point(6, 121);
            grpScene_Relay_1.Name = "grpScene_Relay_1";
            grpScene_Relay_1.Size = new Size(507, 95);
            grpScene_Relay_1.TabIndex = 2;
            grpScene_Relay_1.TabStop = false;
            grpScene_Relay_1.Text = "Relay - 1";
            //
            // cboScene_Relay_ONOFFStatus_1
            //
            cboScene_Relay_ONOFFStatus_1.DropDownStyle = ComboBoxStyle.DropDownList;
            cboScene_Relay_ONOFFStatus_1.FormattingEnabled = true;
            cboScene_Relay_ONOFFStatus_1.Location = new Point(161, 19);
            cboScene_Relay_ONOFFStatus_1.Name = "cboScene_Relay_ONOFFStatus_1";
            cboScene_Relay_ONOFFStatus_1.Size = new Size(259, 20);
            cboScene_Relay_ONOFFStatus_1.TabIndex = 7;
            //
            // btnSave_Scene_Relay_ONOFFStatus_1
            //
            btnSave_Scene_Relay_ONOFFStatus_1.Location = new Point(426, 17);
            btnSave_Scene_Relay_ONOFFStatus_1.Name = "btnSave_Scene_Relay_ONOFFStatus_1";
            btnSave_Scene_Relay_ONOFFStatus_1.Size = new Size(75, 23);
            btnSave_Scene_Relay_ONOFFStatus_1.TabIndex = 3;
            btnSave_Scene_Relay_ONOFFStatus_1.TabStop = false;
            btnSave_Scene_Relay_ONOFFStatus_1.Text = "Save";
            btnSave_Scene_Relay_ONOFFStatus_1.UseVisualStyleBackColor = true;
            //
            // lblScene_Relay_ONOFFStatus_1
            //
            lblScene_Relay_ONOFFStatus_1.AutoSize = true;
            lblScene_Relay_ONOFFStatus_1.Location = new Point(6, 22);
            lblScene_Relay_ONOFFStatus_1.Name = "lblScene_Relay_ONOFFStatus_1";
            lblScene_Relay_ONOFFStatus_1.Size = new Size(89, 12);
            lblScene_Relay_ONOFFStatus_1.TabIndex = 6;
            lblScene_Relay_ONOFFStatus_1.Text = "ON/OFF Status:";
            //
            // txtScene_Relay_Remark_1
            //
            txtScene_Relay_Remark_1.BackColor = SystemColors.Info;
            txtScene_Relay_Remark_1.Location = new Point(161, 47);
            txtScene_Relay_Remark_1.MaxLength = 20;
            txtScene_Relay_Remark_1.Multiline = true;
            txtScene_Relay_Remark_1.Name = "txtScene_Relay_Remark_1";
            txtScene_Relay_Remark_1.ReadOnly = true;
            txtScene_Relay_Remark_1.ScrollBars = ScrollBars.Vertical;
            txtScene_Relay_Remark_1.Size = new Size(259, 42);
            txtScene_Relay_Remark_1.TabIndex = 2;
            //
            // lblScene_Relay_Remark_1
            //
            lblScene_Relay_Remark_1.AutoSize = true;
            lblScene_Relay_Remark_1.Location = new Point(6, 50);
            lblScene_Relay_Remark_1.Name = "lblScene_Relay_Remark_1";
            lblScene_Relay_Remark_1.Size = new Size(47, 12);
            lblScene_Relay_Remark_1.TabIndex = 3;
            lblScene_Relay_Remark_1.Text = "Remark:";
            //
            // grpScene_Dimmer
            //
            grpScene_Dimmer.Controls.Add(hsbScene_Dimmer_Intensity);
            grpScene_Dimmer.Controls.Add(btnSave_Scene_Dimmer_Intensity);
            grpScene_Dimmer.Controls.Add(nudScene_Dimmer_Intensity);
            grpScene_Dimmer.Controls.Add(lblScene_Dimmer_Intensity);
            grpScene_Dimmer.Controls.Add(txtScene_Dimmer_Remark);
            grpScene_Dimmer.Controls.Add(lblScene_Dimmer_Remark);
            grpScene_Dimmer.Location = new Point(6, 20);
            grpScene_Dimmer.Name = "grpScene_Dimmer";
            grpScene_Dimmer.Size = new Size(507, 95);
            grpScene_Dimmer.TabIndex = 1;
            grpScene_Dimmer.TabStop = false;
            grpScene_Dimmer.Text = "Dimmer";
            //
            // hsbScene_Dimmer_Intensity
            //
            hsbScene_Dimmer_Intensity.Location = new Point(227, 20);
            hsbScene_Dimmer_Intensity.Maximum = 109;
            hsbScene_Dimmer_Intensity.Name = "hsbScene_Dimmer_Intensity";
            hsbScene_Dimmer_Intensity.Size = new Size(193, 21);
            hsbScene_Dimmer_Intensity.TabIndex = 7;
            //
            // btnSave_Scene_Dimmer_Intensity
            //
            btnSave_Scene_Dimmer_Intensity.Location = new Point(426, 17);
            btnSave_Scene_Dimmer_Intensity.Name = "btnSave_Scene_Dimmer_Intensity";
            btnSave_Scene_Dimmer_Intensity.Size = new Size(75, 23);
            btnSave_Scene_Dimmer_Intensity.TabIndex = 3;
            btnSave_Scene_Dimmer_Intensity.TabStop = false;
            btnSave_Scene_Dimmer_Intensity.Text = "Save";
            btnSave_Scene_Dimmer_Intensity.UseVisualStyleBackColor = true;
            //
            // nudScene_Dimmer_Intensity
            //
            nudScene_Dimmer_Intensity.Location = new Point(161, 20);
            nudScene_Dimmer_Intensity.Name = "nudScene_Dimmer_Intensity";
            nudScene_Dimmer_Intensity.Size = new Size(60, 21);
            nudScene_Dimmer_Intensity.TabIndex = 0;
            nudScene_Dimmer_Intensity.TextAlign = HorizontalAlignment.Center;
            //
            // lblScene_Dimmer_Intensity
            //
            lblScene_Dimmer_Intensity.AutoSize = true;
            lblScene_Dimmer_Intensity.Location = new Point(6, 22);
            lblScene_Dimmer_Intensity.Name = "lblScene_Dimmer_Intensity";
            lblScene_Dimmer_Intensity.Size = new Size(89, 12);
            lblScene_Dimmer_Intensity.TabIndex = 6;
            lblScene_Dimmer_Intensity.Text = "Intensity (%):";
            //
            // txtScene_Dimmer_Remark
            //
            txtScene_Dimmer_Remark.BackColor = SystemColors.Info;
            txtScene_Dimmer_Remark.Location = new Point(161, 47);
            txtScene_Dimmer_Remark.MaxLength = 20;
            txtScene_Dimmer_Remark.Multiline = true;
            txtScene_Dimmer_Remark.Name = "txtScene_Dimmer_Remark";
            txtScene_Dimmer_Remark.ReadOnly = true;
            txtScene_Dimmer_Remark.ScrollBars = ScrollBars.Vertical;
            txtScene_Dimmer_Remark.Size = new Size(259, 42);
            txtScene_Dimmer_Remark.TabIndex = 2;
            //
            // lblScene_Dimmer_Remark
            //
            lblScene_Dimmer_Remark.AutoSize = true;
            lblScene_Dimmer_Remark.Location = new Point(6, 50);
            lblScene_Dimmer_Remark.Name = "lblScene_Dimmer_Remark";
            lblScene_Dimmer_Remark.Size = new Size(47, 12);
            lblScene_Dimmer_Remark.TabIndex = 3;
            lblScene_Dimmer_Remark.Text = "Remark:";
            //
            // grpScene_Resume
            //
            grpScene_Resume.Controls.Add(txtSceneNO);
            grpScene_Resume.Controls.Add(lblSceneNO);
            grpScene_Resume.Controls.Add(cboScene_Resume);
            grpScene_Resume.Controls.Add(btnSave_Scene_Resume);
            grpScene_Resume.Location = new Point(470, 6);
            grpScene_Resume.Name = "grpScene_Resume";
            grpScene_Resume.Size = new Size(519, 47);
            grpScene_Resume.TabIndex = 5;
            grpScene_Resume.TabStop = false;
            grpScene_Resume.Text = "Scene Resume When Power On";
            //
            // txtSceneNO
            //
            txtSceneNO.Location = new Point(167, 20);
            txtSceneNO.Name = "txtSceneNO";
            txtSceneNO.Size = new Size(60, 21);
            txtSceneNO.TabIndex = 13;
            txtSceneNO.Text = "0";
            txtSceneNO.TextAlign = HorizontalAlignment.Center;
            //
            // lblSceneNO
            //
            lblSceneNO.AutoSize = true;
            lblSceneNO.Location = new Point(12, 23);
            lblSceneNO.Name = "lblSceneNO";
            lblSceneNO.Size = new Size(65, 12);
            lblSceneNO.TabIndex = 12;
            lblSceneNO.Text = "Scene NO.:";
            //
            // cboScene_Resume
            //
            cboScene_Resume.DropDownStyle = ComboBoxStyle.DropDownList;
            cboScene_Resume.FormattingEnabled = true;
            cboScene_Resume.Location = new Point(233, 20);
            cboScene_Resume.Name = "cboScene_Resume";
            cboScene_Resume.Size = new Size(193, 20);
            cboScene_Resume.TabIndex = 11;
            //
            // btnSave_Scene_Resume
            //
            btnSave_Scene_Resume.Location = new Point(432, 18);
            btnSave_Scene_Resume.Name = "btnSave_Scene_Resume";
            btnSave_Scene_Resume.Size = new Size(75, 23);
            btnSave_Scene_Resume.TabIndex = 9;
            btnSave_Scene_Resume.TabStop = false;
            btnSave_Scene_Resume.Text = "Save";
            btnSave_Scene_Resume.UseVisualStyleBackColor = true;
            //
            // grpScene_Information
            //
            grpScene_Information.Controls.Add(picError);
            grpScene_Information.Controls.Add(picModify);
            grpScene_Information.Controls.Add(picNormal);
            grpScene_Information.Controls.Add(grpScene_Modification);
            grpScene_Information.Controls.Add(dgvScene);
            grpScene_Information.Controls.Add(btnRead_Scene);
            grpScene_Information.Controls.Add(lblSceneNO_From);
            grpScene_Information.Controls.Add(lblSceneNO_To);
            grpScene_Information.Controls.Add(nudSceneNO_To);
            grpScene_Information.Controls.Add(nudSceneNO_From);
            grpScene_Information.Location = new Point(6, 6);
            grpScene_Information.Name = "grpScene_Information";
            grpScene_Information.Size = new Size(458, 376);
            grpScene_Information.TabIndex = 4;
            grpScene_Information.TabStop = false;
            grpScene_Information.Text = "Scene Information";
            //
            // picError
            //
            picError.Image = (Image)resources.GetObject("picError.Image");
            picError.Location = new Point(430, 73);
            picError.Name = "picError";
            picError.Size = new Size(16, 16);
            picError.TabIndex = 32;
            picError.TabStop = false;
            picError.Visible = false;
            //
            // picModify
            //
            picModify.Image = (Image)resources.GetObject("picModify.Image");
            picModify.Location = new Point(408, 73);
            picModify.Name = "picModify";
            picModify.Size = new Size(16, 16);
            picModify.TabIndex = 31;
            picModify.TabStop = false;
            picModify.Visible = false;
            //
            // picNormal
            //
            picNormal.Image = (Image)resources.GetObject("picNormal.Image");
            picNormal.Location = new Point(386, 73);
            picNormal.Name = "picNormal";
            picNormal.Size = new Size(16, 16);
            picNormal.TabIndex = 30;
            picNormal.TabStop = false;
            picNormal.Visible = false;
            //
            // grpScene_Modification
            //
            grpScene_Modification.Controls.Add(btnModify_Scene_Remark);
            grpScene_Modification.Controls.Add(btnModify_Scene_RunningTime);
            grpScene_Modification.Controls.Add(btnCancel_Scene_Modification);
            grpScene_Modification.Controls.Add(btnSave_Scene_Modification);
            grpScene_Modification.Location = new Point(6, 321);
            grpScene_Modification.Name = "grpScene_Modification";
            grpScene_Modification.Size = new Size(446, 49);
            grpScene_Modification.TabIndex = 27;
            grpScene_Modification.TabStop = false;
            grpScene_Modification.Text = "Scene Modification";
            //
            // btnModify_Scene_Remark
            //
            btnModify_Scene_Remark.Location = new Point(6, 20);
            btnModify_Scene_Remark.Name = "btnModify_Scene_Remark";
            btnModify_Scene_Remark.Size = new Size(214, 23);
            btnModify_Scene_Remark.TabIndex = 9;
            btnModify_Scene_Remark.TabStop = false;
            btnModify_Scene_Remark.Text = "Modify Scene Remark";
            btnModify_Scene_Remark.UseVisualStyleBackColor = true;
            //
            // btnModify_Scene_RunningTime
            //
            btnModify_Scene_RunningTime.Location = new Point(226, 20);
            btnModify_Scene_RunningTime.Name = "btnModify_Scene_RunningTime";
            btnModify_Scene_RunningTime.Size = new Size(214, 23);
            btnModify_Scene_RunningTime.TabIndex = 10;
            btnModify_Scene_RunningTime.TabStop = false;
            btnModify_Scene_RunningTime.Text = "Modify Scene Running Time";
            btnModify_Scene_RunningTime.UseVisualStyleBackColor = true;
            //
            // btnCancel_Scene_Modification
            //
            btnCancel_Scene_Modification.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnCancel_Scene_Modification.ForeColor = Color.Red;
            btnCancel_Scene_Modification.Location = new Point(336, 20);
            btnCancel_Scene_Modification.Name = "btnCancel_Scene_Modification";
            btnCancel_Scene_Modification.Size = new Size(104, 23);
            btnCancel_Scene_Modification.TabIndex = 12;
            btnCancel_Scene_Modification.Text = "Cancel";
            btnCancel_Scene_Modification.UseVisualStyleBackColor = true;
            btnCancel_Scene_Modification.Visible = false;
            //
            // btnSave_Scene_Modification
            //
            btnSave_Scene_Modification.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnSave_Scene_Modification.ForeColor = Color.Red;
            btnSave_Scene_Modification.Location = new Point(226, 20);
            btnSave_Scene_Modification.Name = "btnSave_Scene_Modification";
            btnSave_Scene_Modification.Size = new Size(104, 23);
            btnSave_Scene_Modification.TabIndex = 11;
            btnSave_Scene_Modification.Text = "Save";
            btnSave_Scene_Modification.UseVisualStyleBackColor = true;
            btnSave_Scene_Modification.Visible = false;
            //
            // dgvScene
            //
            dgvScene.AllowUserToAddRows = false;
            dgvScene.AllowUserToDeleteRows = false;
            dgvScene.AllowUserToResizeColumns = false;
            dgvScene.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.Silver;
            dgvScene.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvScene.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvScene.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvScene.Columns.AddRange(new DataGridViewColumn[] {
                colScene_NO,
                colScene_Remark,
                colScene_RunningTime,
                colScene_Status,
                colScene_StatusValue});
            dgvScene.Location = new Point(6, 47);
            dgvScene.MultiSelect = false;
            dgvScene.Name = "dgvScene";
            dgvScene.RowHeadersVisible = false;
            dgvScene.RowTemplate.Height = 23;
            dgvScene.ScrollBars = ScrollBars.Vertical;
            dgvScene.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvScene.Size = new Size(446, 268);
            dgvScene.TabIndex = 26;
            //
            // colScene_NO
            //
            colScene_NO.FillWeight = 40f;
            colScene_NO.HeaderText = "Scene NO.";
            colScene_NO.Name = "colScene_NO";
            colScene_NO.ReadOnly = true;
            colScene_NO.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colScene_Remark
            //
            colScene_Remark.HeaderText = "Remark";
            colScene_Remark.MaxInputLength = 20;
            colScene_Remark.Name = "colScene_Remark";
            colScene_Remark.ReadOnly = true;
            colScene_Remark.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colScene_RunningTime
            //
            colScene_RunningTime.HeaderText = "Running Time (mm:ss)";
            colScene_RunningTime.Name = "colScene_RunningTime";
            colScene_RunningTime.ReadOnly = true;
            colScene_RunningTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colScene_Status
            //
            colScene_Status.FillWeight = 30f;
            colScene_Status.HeaderText = "Status";
            colScene_Status.Name = "colScene_Status";
            //
            // colScene_StatusValue
            //
            colScene_StatusValue.HeaderText = "Status Value";
            colScene_StatusValue.Name = "colScene_StatusValue";
            colScene_StatusValue.Resizable = DataGridViewTriState.True;
            colScene_StatusValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            colScene_StatusValue.Visible = false;
            //
            // btnRead_Scene
            //
            btnRead_Scene.Location = new Point(377, 18);
            btnRead_Scene.Name = "btnRead_Scene";
            btnRead_Scene.Size = new Size(75, 23);
            btnRead_Scene.TabIndex = 1;
            btnRead_Scene.Text = "Read";
            btnRead_Scene.UseVisualStyleBackColor = true;
            //
            // lblSceneNO_From
            //
            lblSceneNO_From.AutoSize = true;
            lblSceneNO_From.Location = new Point(6, 23);
            lblSceneNO_From.Name = "lblSceneNO_From";
            lblSceneNO_From.Size = new Size(131, 12);
            lblSceneNO_From.TabIndex = 7;
            lblSceneNO_From.Text = "Input Scene NO. From:";
            //
            // lblSceneNO_To
            //
            lblSceneNO_To.AutoSize = true;
            lblSceneNO_To.Location = new Point(249, 23);
            lblSceneNO_To.Name = "lblSceneNO_To";
            lblSceneNO_To.Size = new Size(17, 12);
            lblSceneNO_To.TabIndex = 9;
            lblSceneNO_To.Text = "To";
            //
            // nudSceneNO_To
            //
            nudSceneNO_To.Location = new Point(294, 20);
            nudSceneNO_To.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            nudSceneNO_To.Name = "nudSceneNO_To";
            nudSceneNO_To.Size = new Size(77, 21);
            nudSceneNO_To.TabIndex = 29;
            nudSceneNO_To.TextAlign = HorizontalAlignment.Center;
            nudSceneNO_To.Value = new decimal(new int[] { 3, 0, 0, 0 });
            //
            // nudSceneNO_From
            //
            nudSceneNO_From.Location = new Point(166, 20);
            nudSceneNO_From.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            nudSceneNO_From.Name = "nudSceneNO_From";
            nudSceneNO_From.Size = new Size(77, 21);
            nudSceneNO_From.TabIndex = 28;
            nudSceneNO_From.TextAlign = HorizontalAlignment.Center;
            //
            // tpDryContact
            //
            tpDryContact.ContextMenuStrip = cmsDryContact;
            tpDryContact.Controls.Add(grpEnableDryContact);
            tpDryContact.Controls.Add(grpCommand);
            tpDryContact.Controls.Add(grpDryContactInformation);
            tpDryContact.Location = new Point(4, 22);
            tpDryContact.Name = "tpDryContact";
            tpDryContact.Padding = new Padding(3);
            tpDryContact.Size = new Size(714, 286);
            tpDryContact.TabIndex = 3;
            tpDryContact.Text = "Dry Contact";
            tpDryContact.UseVisualStyleBackColor = true;
            //
            // cmsDryContact
            //
            cmsDryContact.Items.AddRange(new ToolStripItem[] {
                tsmRefresh_EnableDryContact,
                tsmRefresh_DryContactInformation,
                tsmRefresh_CommandsOfCurrentDryContact,
                toolStripSeparator3,
                tsmRefresh_All_DryContact});
            cmsDryContact.Name = "cmsDryContact";
            cmsDryContact.Size = new Size(324, 98);
            //
            // tsmRefresh_EnableDryContact
            //
            tsmRefresh_EnableDryContact.Image = (Image)resources.GetObject("tsmRefresh_EnableDryContact.Image");
            tsmRefresh_EnableDryContact.Name = "tsmRefresh_EnableDryContact";
            tsmRefresh_EnableDryContact.Size = new Size(323, 22);
            tsmRefresh_EnableDryContact.Text = "Refresh Enable Dry Contact";
            //
            // tsmRefresh_DryContactInformation
            //
            tsmRefresh_DryContactInformation.DropDownItems.AddRange(new ToolStripItem[] {
                tsmRefresh_DryContact_Mode,
                tsmRefresh_DryContact_Remark,
                tsmRefresh_DryContact_Delay});
            tsmRefresh_DryContactInformation.Image = (Image)resources.GetObject("tsmRefresh_DryContactInformation.Image");
            tsmRefresh_DryContactInformation.Name = "tsmRefresh_DryContactInformation";
            tsmRefresh_DryContactInformation.Size = new Size(323, 22);
            tsmRefresh_DryContactInformation.Text = "Refresh Dry Contact Information";
            //
            // tsmRefresh_DryContact_Mode
            //
            tsmRefresh_DryContact_Mode.Image = (Image)resources.GetObject("tsmRefresh_DryContact_Mode.Image");
            tsmRefresh_DryContact_Mode.Name = "tsmRefresh_DryContact_Mode";
            tsmRefresh_DryContact_Mode.Size = new Size(241, 22);
            tsmRefresh_DryContact_Mode.Text = "Refresh Dry Contact Mode";
            //
            // tsmRefresh_DryContact_Remark
            //
            tsmRefresh_DryContact_Remark.Image = (Image)resources.GetObject("tsmRefresh_DryContact_Remark.Image");
            tsmRefresh_DryContact_Remark.Name = "tsmRefresh_DryContact_Remark";
            tsmRefresh_DryContact_Remark.Size = new Size(241, 22);
            tsmRefresh_DryContact_Remark.Text = "Refresh Dry Contact Remark";
            //
            // tsmRefresh_DryContact_Delay
            //
            tsmRefresh_DryContact_Delay.Image = (Image)resources.GetObject("tsmRefresh_DryContact_Delay.Image");
            tsmRefresh_DryContact_Delay.Name = "tsmRefresh_DryContact_Delay";
            tsmRefresh_DryContact_Delay.Size = new Size(241, 22);
            tsmRefresh_DryContact_Delay.Text = "Refresh Dry Contact Delay";
            //
            // tsmRefresh_CommandsOfCurrentDryContact
            //
            tsmRefresh_CommandsOfCurrentDryContact.Image = (Image)resources.GetObject("tsmRefresh_CommandsOfCurrentDryContact.Image");
            tsmRefresh_CommandsOfCurrentDryContact.Name = "tsmRefresh_CommandsOfCurrentDryContact";
            tsmRefresh_CommandsOfCurrentDryContact.Size = new Size(323, 22);
            tsmRefresh_CommandsOfCurrentDryContact.Text = "Refresh Commands of current Dry Contact";
            //
            // toolStripSeparator3
            //
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(320, 6);
            //
            // tsmRefresh_All_DryContact
            //
            tsmRefresh_All_DryContact.ForeColor = Color.Red;
            tsmRefresh_All_DryContact.Image = (Image)resources.GetObject("tsmRefresh_All_DryContact.Image");
            tsmRefresh_All_DryContact.Name = "tsmRefresh_All_DryContact";
            tsmRefresh_All_DryContact.Size = new Size(323, 22);
            tsmRefresh_All_DryContact.Text = "Refresh All";
            //
            // grpEnableDryContact
            //
            grpEnableDryContact.Controls.Add(btnSave_EnableDryContact);
            grpEnableDryContact.Controls.Add(chkEnableDryContact4);
            grpEnableDryContact.Controls.Add(chkEnableDryContact3);
            grpEnableDryContact.Controls.Add(chkEnableDryContact2);
            grpEnableDryContact.Controls.Add(chkEnableDryContact1);
            grpEnableDryContact.Location = new Point(6, 6);
            grpEnableDryContact.Name = "grpEnableDryContact";
            grpEnableDryContact.Size = new Size(468, 67);
            grpEnableDryContact.TabIndex = 6;
            grpEnableDryContact.TabStop = false;
            grpEnableDryContact.Text = "Enable Dry Contact";
            //
            // btnSave_EnableDryContact
            //
            btnSave_EnableDryContact.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnSave_EnableDryContact.ForeColor = Color.Red;
            btnSave_EnableDryContact.Location = new Point(358, 20);
            btnSave_EnableDryContact.Name = "btnSave_EnableDryContact";
            btnSave_EnableDryContact.Size = new Size(104, 38);
            btnSave_EnableDryContact.TabIndex = 4;
            btnSave_EnableDryContact.Text = "Save";
            btnSave_EnableDryContact.UseVisualStyleBackColor = true;
            //
            // chkEnableDryContact4
            //
            chkEnableDryContact4.AutoSize = true;
            chkEnableDryContact4.Location = new Point(182, 42);
            chkEnableDryContact4.Name = "chkEnableDryContact4";
            chkEnableDryContact4.Size = new Size(144, 16);
            chkEnableDryContact4.TabIndex = 3;
            chkEnableDryContact4.Text = "Enable Dry Contact 4";
            chkEnableDryContact4.UseVisualStyleBackColor = true;
            //
            // chkEnableDryContact3
            //
            chkEnableDryContact3.AutoSize = true;
            chkEnableDryContact3.Location = new Point(6, 42);
            chkEnableDryContact3.Name = "chkEnableDryContact3";
            chkEnableDryContact3.Size = new Size(144, 16);
            chkEnableDryContact3.TabIndex = 2;
            chkEnableDryContact3.Text = "Enable Dry Contact 3";
            chkEnableDryContact3.UseVisualStyleBackColor = true;
            //
            // chkEnableDryContact2
            //
            chkEnableDryContact2.AutoSize = true;
            chkEnableDryContact2.Location = new Point(182, 20);
            chkEnableDryContact2.Name = "chkEnableDryContact2";
            chkEnableDryContact2.Size = new Size(144, 16);
            chkEnableDryContact2.TabIndex = 1;
            chkEnableDryContact2.Text = "Enable Dry Contact 2";
            chkEnableDryContact2.UseVisualStyleBackColor = true;
            //
            // chkEnableDryContact1
            //
            chkEnableDryContact1.AutoSize = true;
            chkEnableDryContact1.Location = new Point(6, 20);
            chkEnableDryContact1.Name = "chkEnableDryContact1";
            chkEnableDryContact1.Size = new Size(144, 16);
            chkEnableDryContact1.TabIndex = 0;
            chkEnableDryContact1.Text = "Enable Dry Contact 1";
            chkEnableDryContact1.UseVisualStyleBackColor = true;
            //
            // grpCommand
            //
            grpCommand.Controls.Add(btnConfirm);
            grpCommand.Controls.Add(txtCommand_To);
            grpCommand.Controls.Add(lblCommand_To);
            grpCommand.Controls.Add(txtCommand_From);
            grpCommand.Controls.Add(lblCommand_From);
            grpCommand.Controls.Add(dgvCommandsOfCurrentDryContact);
            grpCommand.Location = new Point(480, 6);
            grpCommand.Name = "grpCommand";
            grpCommand.Size = new Size(662, 419);
            grpCommand.TabIndex = 8;
            grpCommand.TabStop = false;
            grpCommand.Text = "Commands of current Dry Contact";
            //
            // btnConfirm
            //
            btnConfirm.Location = new Point(581, 18);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new Size(75, 23);
            btnConfirm.TabIndex = 6;
            btnConfirm.Text = "Confirm";
            btnConfirm.UseVisualStyleBackColor = true;
            //
            // txtCommand_To
            //
            txtCommand_To.Location = new Point(433, 20);
            txtCommand_To.Name = "txtCommand_To";
            txtCommand_To.Size = new Size(100, 21);
            txtCommand_To.TabIndex = 5;
            txtCommand_To.Text = "3";
            txtCommand_To.TextAlign = HorizontalAlignment.Center;
            //
            // lblCommand_To
            //
            lblCommand_To.AutoSize = true;
            lblCommand_To.Location = new Point(376, 24);
            lblCommand_To.Name = "lblCommand_To";
            lblCommand_To.Size = new Size(17, 12);
            lblCommand_To.TabIndex = 4;
            lblCommand_To.Text = "to";
            //
            // txtCommand_From
            //
            txtCommand_From.Location = new Point(235, 20);
            txtCommand_From.Name = "txtCommand_From";
            txtCommand_From.Size = new Size(100, 21);
            txtCommand_From.TabIndex = 3;
            txtCommand_From.Text = "1";
            txtCommand_From.TextAlign = HorizontalAlignment.Center;
            //
            // lblCommand_From
            //
            lblCommand_From.AutoSize = true;
            lblCommand_From.Location = new Point(6, 23);
            lblCommand_From.Name = "lblCommand_From";
            lblCommand_From.Size = new Size(179, 12);
            lblCommand_From.TabIndex = 2;
            lblCommand_From.Text = "Input Command NO. from (1~15)";
            //
            // dgvCommandsOfCurrentDryContact
            //
            dgvCommandsOfCurrentDryContact.AllowUserToAddRows = false;
            dgvCommandsOfCurrentDryContact.AllowUserToDeleteRows = false;
            dgvCommandsOfCurrentDryContact.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = Color.LightGray;
            dgvCommandsOfCurrentDryContact.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            dgvCommandsOfCurrentDryContact.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCommandsOfCurrentDryContact.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCommandsOfCurrentDryContact.Columns.AddRange(new DataGridViewColumn[] {
                colCommand_NO,
                colCommand_SubnetID,
                colCommand_DeviceID,
                colCommand_TypeID,
                colCommand_Type,
                colCommand_Parameter1ID,
                colCommand_Parameter1,
                colCommand_Parameter2ID,
                colCommand_Parameter2,
                colCommand_Parameter3ID_High,
                colCommand_Parameter3ID_Low,
                colCommand_Parameter3});
            dgvCommandsOfCurrentDryContact.Location = new Point(6, 47);
            dgvCommandsOfCurrentDryContact.MultiSelect = false;
            dgvCommandsOfCurrentDryContact.Name = "dgvCommandsOfCurrentDryContact";
            dgvCommandsOfCurrentDryContact.ReadOnly = true;
            dgvCommandsOfCurrentDryContact.RowHeadersVisible = false;
            dgvCommandsOfCurrentDryContact.RowTemplate.Height = 23;
            dgvCommandsOfCurrentDryContact.ScrollBars = ScrollBars.None;
            dgvCommandsOfCurrentDryContact.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCommandsOfCurrentDryContact.Size = new Size(650, 366);
            dgvCommandsOfCurrentDryContact.TabIndex = 1;
            //
            // colCommand_NO
            //
            colCommand_NO.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colCommand_NO.FillWeight = 40f;
            colCommand_NO.HeaderText = "NO.";
            colCommand_NO.Name = "colCommand_NO";
            colCommand_NO.ReadOnly = true;
            colCommand_NO.Resizable = DataGridViewTriState.False;
            colCommand_NO.SortMode = DataGridViewColumnSortMode.NotSortable;
            colCommand_NO.Width = 44;
            //
            // colCommand_SubnetID
            //
            colCommand_SubnetID.FillWeight = 75f;
            colCommand_SubnetID.HeaderText = "Subnet ID";
            colCommand_SubnetID.Name = "colCommand_SubnetID";
            colCommand_SubnetID.ReadOnly = true;
            colCommand_SubnetID.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colCommand_DeviceID
            //
            colCommand_DeviceID.FillWeight = 75f;
            colCommand_DeviceID.HeaderText = "Device ID";
            colCommand_DeviceID.Name = "colCommand_DeviceID";
            colCommand_DeviceID.ReadOnly = true;
            colCommand_DeviceID.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colCommand_TypeID
            //
            colCommand_TypeID.HeaderText = "Type ID";
            colCommand_TypeID.Name = "colCommand_TypeID";
            colCommand_TypeID.ReadOnly = true;
            colCommand_TypeID.Visible = false;
            //
            // colCommand_Type
            //
            colCommand_Type.HeaderText = "Type";
            colCommand_Type.Name = "colCommand_Type";
            colCommand_Type.ReadOnly = true;
            colCommand_Type.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colCommand_Parameter1ID
            //
            colCommand_Parameter1ID.HeaderText = "Parameter1 ID";
            colCommand_Parameter1ID.Name = "colCommand_Parameter1ID";
            colCommand_Parameter1ID.ReadOnly = true;
            colCommand_Parameter1ID.Visible = false;
            //
            // colCommand_Parameter1
            //
            colCommand_Parameter1.HeaderText = "Parameter 1";
            colCommand_Parameter1.Name = "colCommand_Parameter1";
            colCommand_Parameter1.ReadOnly = true;
            colCommand_Parameter1.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colCommand_Parameter2ID
            //
            colCommand_Parameter2ID.HeaderText = "Parameter2 ID";
            colCommand_Parameter2ID.Name = "colCommand_Parameter2ID";
            colCommand_Parameter2ID.ReadOnly = true;
            colCommand_Parameter2ID.Visible = false;
            //
            // colCommand_Parameter2
            //
            colCommand_Parameter2.HeaderText = "Parameter 2";
            colCommand_Parameter2.Name = "colCommand_Parameter2";
            colCommand_Parameter2.ReadOnly = true;
            colCommand_Parameter2.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colCommand_Parameter3ID_High
            //
            colCommand_Parameter3ID_High.HeaderText = "Parameter3 ID High";
            colCommand_Parameter3ID_High.Name = "colCommand_Parameter3ID_High";
            colCommand_Parameter3ID_High.ReadOnly = true;
            colCommand_Parameter3ID_High.Visible = false;
            //
            // colCommand_Parameter3ID_Low
            //
            colCommand_Parameter3ID_Low.HeaderText = "Parameter3 ID Low";
            colCommand_Parameter3ID_Low.Name = "colCommand_Parameter3ID_Low";
            colCommand_Parameter3ID_Low.ReadOnly = true;
            colCommand_Parameter3ID_Low.Visible = false;
            //
            // colCommand_Parameter3
            //
            colCommand_Parameter3.HeaderText = "Parameter 3";
            colCommand_Parameter3.Name = "colCommand_Parameter3";
            colCommand_Parameter3.ReadOnly = true;
            colCommand_Parameter3.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // grpDryContactInformation
            //
            grpDryContactInformation.Controls.Add(lblEdit);
            grpDryContactInformation.Controls.Add(dgvDryContactInformation);
            grpDryContactInformation.Controls.Add(chkType);
            grpDryContactInformation.Controls.Add(chkMode);
            grpDryContactInformation.Controls.Add(chkRemark);
            grpDryContactInformation.Controls.Add(chkDelay);
            grpDryContactInformation.Location = new Point(6, 79);
            grpDryContactInformation.Name = "grpDryContactInformation";
            grpDryContactInformation.Size = new Size(468, 346);
            grpDryContactInformation.TabIndex = 7;
            grpDryContactInformation.TabStop = false;
            grpDryContactInformation.Text = "Dry Contact Information";
            //
            // lblEdit
            //
            lblEdit.AutoSize = true;
            lblEdit.Location = new Point(6, 25);
            lblEdit.Name = "lblEdit";
            lblEdit.Size = new Size(35, 12);
            lblEdit.TabIndex = 3;
            lblEdit.Text = "Edit:";
            //
            // dgvDryContactInformation
            //
            dgvDryContactInformation.AllowUserToAddRows = false;
            dgvDryContactInformation.AllowUserToDeleteRows = false;
            dgvDryContactInformation.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = Color.LightGray;
            dgvDryContactInformation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            dgvDryContactInformation.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvDryContactInformation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDryContactInformation.Columns.AddRange(new DataGridViewColumn[] {
                colNO,
                colType_Value,
                colType,
                colMode_Value,
                colMode,
                colStatus,
                colRemark,
                colDelay});
            dgvDryContactInformation.Location = new Point(6, 49);
            dgvDryContactInformation.MultiSelect = false;
            dgvDryContactInformation.Name = "dgvDryContactInformation";
            dgvDryContactInformation.ReadOnly = true;
            dgvDryContactInformation.RowHeadersVisible = false;
            dgvDryContactInformation.RowTemplate.Height = 23;
            dgvDryContactInformation.ScrollBars = ScrollBars.None;
            dgvDryContactInformation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDryContactInformation.Size = new Size(456, 291);
            dgvDryContactInformation.TabIndex = 0;
            //
            // colNO
            //
            colNO.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colNO.FillWeight = 50f;
            colNO.HeaderText = "NO.";
            colNO.Name = "colNO";
            colNO.ReadOnly = true;
            colNO.Resizable = DataGridViewTriState.False;
            colNO.SortMode = DataGridViewColumnSortMode.NotSortable;
            colNO.Width = 44;
            //
            // colType_Value
            //
            colType_Value.HeaderText = "Type Value";
            colType_Value.Name = "colType_Value";
            colType_Value.ReadOnly = true;
            colType_Value.Visible = false;
            //
            // colType
            //
            colType.HeaderText = "Type";
            colType.Name = "colType";
            colType.ReadOnly = true;
            colType.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colMode_Value
            //
            colMode_Value.HeaderText = "Mode Value";
            colMode_Value.Name = "colMode_Value";
            colMode_Value.ReadOnly = true;
            colMode_Value.Visible = false;
            //
            // colMode
            //
            colMode.HeaderText = "Mode";
            colMode.Name = "colMode";
            colMode.ReadOnly = true;
            colMode.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colStatus
            //
            colStatus.FillWeight = 60f;
            colStatus.HeaderText = "Status";
            colStatus.Name = "colStatus";
            colStatus.ReadOnly = true;
            colStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colRemark
            //
            colRemark.HeaderText = "Remark";
            colRemark.Name = "colRemark";
            colRemark.ReadOnly = true;
            colRemark.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colDelay
            //
            colDelay.HeaderText = "Delay(mm:ss)";
            colDelay.Name = "colDelay";
            colDelay.ReadOnly = true;
            colDelay.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // chkType
            //
            chkType.Appearance = Appearance.Button;
            chkType.Location = new Point(51, 20);
            chkType.Name = "chkType";
            chkType.Size = new Size(89, 23);
            chkType.TabIndex = 8;
            chkType.Text = "Type";
            chkType.TextAlign = ContentAlignment.MiddleCenter;
            chkType.UseVisualStyleBackColor = true;
            //
            // chkMode
            //
            chkMode.Appearance = Appearance.Button;
            chkMode.Location = new Point(141, 20);
            chkMode.Name = "chkMode";
            chkMode.Size = new Size(89, 23);
            chkMode.TabIndex = 9;
            chkMode.Text = "Mode";
            chkMode.TextAlign = ContentAlignment.MiddleCenter;
            chkMode.UseVisualStyleBackColor = true;
            //
            // chkRemark
            //
            chkRemark.Appearance = Appearance.Button;
            chkRemark.Location = new Point(282, 20);
            chkRemark.Name = "chkRemark";
            chkRemark.Size = new Size(89, 23);
            chkRemark.TabIndex = 10;
            chkRemark.Text = "Remark";
            chkRemark.TextAlign = ContentAlignment.MiddleCenter;
            chkRemark.UseVisualStyleBackColor = true;
            //
            // chkDelay
            //
            chkDelay.Appearance = Appearance.Button;
            chkDelay.Location = new Point(372, 20);
            chkDelay.Name = "chkDelay";
            chkDelay.Size = new Size(90, 23);
            chkDelay.TabIndex = 11;
            chkDelay.Text = "Delay";
            chkDelay.TextAlign = ContentAlignment.MiddleCenter;
            chkDelay.UseVisualStyleBackColor = true;
            //
            // frmTrailClick_1D2R
            //
            AutoScaleDimensions = new SizeF(6f, 12f);
            ClientSize = new Size(722, 312);
            Name = "frmTrailClick_1D2R";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Trail Click - 1D2R";
            Controls.SetChildIndex(tbcDevice, 0);
            grpProductPicture.ResumeLayout(false);
            ((ISupportInitialize)picProductPicture).EndInit();
            grpDeviceInformation.ResumeLayout(false);
            grpDeviceInformation.PerformLayout();
            tbcDevice.ResumeLayout(false);
            tpGeneral.ResumeLayout(false);
            ((ISupportInitialize)picSettings).EndInit();
            ((ISupportInitialize)picRefresh).EndInit();
            ((ISupportInitialize)picVersion).EndInit();
            tpChannel.ResumeLayout(false);
            cmsChannel.ResumeLayout(false);
            grpChannel.ResumeLayout(false);
            grpRelay_2.ResumeLayout(false);
            grpRelay_2.PerformLayout();
            ((ISupportInitialize)nudProtection_2).EndInit();
            ((ISupportInitialize)nudSwitchingOn_2).EndInit();
            grpRelay_1.ResumeLayout(false);
            grpRelay_1.PerformLayout();
            ((ISupportInitialize)nudProtection_1).EndInit();
            ((ISupportInitialize)nudSwitchingOn_1).EndInit();
            grpDimmer.ResumeLayout(false);
            grpDimmer.PerformLayout();
            ((ISupportInitialize)nudHigherLimit).EndInit();
            ((ISupportInitialize)nudLowerLimit).EndInit();
            tpScene.ResumeLayout(false);
            grpScene_Channel.ResumeLayout(false);
            grpScene_Relay_2.ResumeLayout(false);
            grpScene_Relay_2.PerformLayout();
            grpScene_Relay_1.ResumeLayout(false);
            grpScene_Relay_1.PerformLayout();
            grpScene_Dimmer.ResumeLayout(false);
            grpScene_Dimmer.PerformLayout();
            ((ISupportInitialize)nudScene_Dimmer_Intensity).EndInit();
            grpScene_Resume.ResumeLayout(false);
            grpScene_Resume.PerformLayout();
            grpScene_Information.ResumeLayout(false);
            grpScene_Information.PerformLayout();
            ((ISupportInitialize)picError).EndInit();
            ((ISupportInitialize)picModify).EndInit();
            ((ISupportInitialize)picNormal).EndInit();
            grpScene_Modification.ResumeLayout(false);
            ((ISupportInitialize)dgvScene).EndInit();
            ((ISupportInitialize)nudSceneNO_To).EndInit();
            ((ISupportInitialize)nudSceneNO_From).EndInit();
            tpDryContact.ResumeLayout(false);
            cmsDryContact.ResumeLayout(false);
            grpEnableDryContact.ResumeLayout(false);
            grpEnableDryContact.PerformLayout();
            grpCommand.ResumeLayout(false);
            grpCommand.PerformLayout();
            ((ISupportInitialize)dgvCommandsOfCurrentDryContact).EndInit();
            grpDryContactInformation.ResumeLayout(false);
            grpDryContactInformation.PerformLayout();
            ((ISupportInitialize)dgvDryContactInformation).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Handlers are attached here after the layout is built. Several buttons share one handler
        /// because a single packet carries the values for both relays, or for all three scene
        /// channels.
        /// </summary>
        public frmTrailClick_1D2R() {
            InitializeComponent();
            Load += new EventHandler(frmTrailClick_1D2R_Load);
            tsmRefresh_Dimmer_LowerLimit.Click += new EventHandler(tsmRefresh_Dimmer_LowerLimit_Click);
            tsmRefresh_Dimmer_HigherLimit.Click += new EventHandler(tsmRefresh_Dimmer_HigherLimit_Click);
            tsmRefresh_Dimmer_Remark.Click += new EventHandler(tsmRefresh_Dimmer_Remark_Click);
            tsmRefresh_Dimmer.Click += new EventHandler(tsmRefresh_Dimmer_Click);
            tsmRefresh_Relay_SwitchingOn.Click += new EventHandler(tsmRefresh_Relay_SwitchingOn_Click);
            tsmRefresh_Relay_Protection.Click += new EventHandler(tsmRefresh_Relay_Protection_Click);
            tsmRefresh_Relay_Remark.Click += new EventHandler(tsmRefresh_Relay_Remark_Click);
            tsmRefresh_Relay.Click += new EventHandler(tsmRefresh_Relay_Click);
            tsmRefresh_All.Click += new EventHandler(tsmRefresh_All_Click);
            btnSave_LowerLimit_HigherLimit.Click += new EventHandler(btnSave_LowerLimit_HigherLimit_Click);
            btnSave_Remark_Dimmer.Click += new EventHandler(btnSave_Remark_Dimmer_Click);
            // The SwitchingOn and Protection save buttons of both relays share handlers, because
            // each packet carries the values of relay 1 and relay 2 together.
            btnSave_SwitchingOn_1.Click += new EventHandler(btnSave_SwitchingOn_Click);
            btnSave_Protection_1.Click += new EventHandler(btnSave_Protection_Click);
            btnSave_Remark_Relay_1.Click += new EventHandler(btnSave_Remark_Relay_1_Click);
            btnSave_SwitchingOn_2.Click += new EventHandler(btnSave_SwitchingOn_Click);
            btnSave_Protection_2.Click += new EventHandler(btnSave_Protection_Click);
            btnSave_Remark_Relay_2.Click += new EventHandler(btnSave_Remark_Relay_2_Click);
            dgvScene.SelectionChanged += new EventHandler(dgvScene_SelectionChanged);
            btnRead_Scene.Click += new EventHandler(btnRead_Scene_Click);
            cboScene_Resume.SelectedIndexChanged += new EventHandler(cboScene_Resume_SelectedIndexChanged);
            btnSave_Scene_Resume.Click += new EventHandler(btnSave_Scene_Resume_Click);
            // The dimmer intensity and both relay status buttons on the Scene tab send the same
            // operate-code 8 packet, which always holds all three values for the current scene.
            btnSave_Scene_Dimmer_Intensity.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            btnSave_Scene_Relay_ONOFFStatus_1.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            btnSave_Scene_Relay_ONOFFStatus_2.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            nudScene_Dimmer_Intensity.ValueChanged += new EventHandler(nudScene_Dimmer_Intensity_ValueChanged);
            hsbScene_Dimmer_Intensity.ValueChanged += new EventHandler(hsbScene_Dimmer_Intensity_ValueChanged);
            btnModify_Scene_Remark.Click += new EventHandler(btnModify_Scene_Remark_Click);
            btnModify_Scene_RunningTime.Click += new EventHandler(btnModify_Scene_RunningTime_Click);
            btnSave_Scene_Modification.Click += new EventHandler(btnSave_Scene_Modification_Click);
            btnCancel_Scene_Modification.Click += new EventHandler(btnCancel_Scene_Modification_Click);
            txtCommand_From.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            txtCommand_To.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            btnSave_EnableDryContact.Click += new EventHandler(btnSave_EnableDryContact_Click);
            tsmRefresh_EnableDryContact.Click += new EventHandler(tsmRefresh_EnableDryContact_Click);
            tsmRefresh_DryContact_Mode.Click += new EventHandler(tsmRefresh_DryContact_Mode_Click);
            tsmRefresh_DryContact_Remark.Click += new EventHandler(tsmRefresh_DryContact_Remark_Click);
            tsmRefresh_DryContact_Delay.Click += new EventHandler(tsmRefresh_DryContact_Delay_Click);
            tsmRefresh_CommandsOfCurrentDryContact.Click += new EventHandler(tsmRefresh_CommandsOfCurrentDryContact_Click);
            tsmRefresh_All_DryContact.Click += new EventHandler(tsmRefresh_All_DryContact_Click);
            dgvDryContactInformation.SelectionChanged += new EventHandler(dgvDryContactInformation_SelectionChanged);
            dgvDryContactInformation.Click += new EventHandler(dgvDryContactInformation_Click);
            btnConfirm.Click += new EventHandler(btnConfirm_Click);
            chkType.Click += new EventHandler(chkType_Click);
            chkMode.Click += new EventHandler(chkMode_Click);
            chkRemark.Click += new EventHandler(chkRemark_Click);
            chkDelay.Click += new EventHandler(chkDelay_Click);
            dgvCommandsOfCurrentDryContact.CellDoubleClick += new DataGridViewCellEventHandler(dgvCommandsOfCurrentDryContact_CellDoubleClick);
            dgvScene.CellValueChanged += new DataGridViewCellEventHandler(dgvScene_CellValueChanged);
            dgvScene.CellClick += new DataGridViewCellEventHandler(dgvScene_CellClick);
            dgvScene.CellLeave += new DataGridViewCellEventHandler(dgvScene_CellLeave);
            cboScene_Relay_ONOFFStatus_1.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged);
            cboScene_Relay_ONOFFStatus_2.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_2_SelectedIndexChanged);
        }

        /// <summary>
        /// Stores the relay-1 choice in the current row's Tag as SelectedIndex × 100. OFF (0)
        /// becomes 0 and ON (1) becomes 100, the same form in which replies and Cancel read it
        /// back.
        /// </summary>
        private void cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged(object sender, EventArgs e) {
            if (!isRead && dgvScene.CurrentRow != null) {
                sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                sceneInfo.onoffStatus1 = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);
                // The assignment back to Tag is required because sceneInfo is an unboxed copy of
                // the struct.
                dgvScene.CurrentRow.Tag = sceneInfo;
            }
        }

        /// <summary>
        /// Same as the relay-1 handler, but for onoffStatus2. For example, choosing ON stores 100.
        /// </summary>
        private void cboScene_Relay_ONOFFStatus_2_SelectedIndexChanged(object sender, EventArgs e) {
            if (!isRead && dgvScene.CurrentRow != null) {
                sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                sceneInfo.onoffStatus2 = (byte)(cboScene_Relay_ONOFFStatus_2.SelectedIndex * 100);
                dgvScene.CurrentRow.Tag = sceneInfo;
            }
        }

        /// <summary>
        /// Hides the running-time picker whenever focus leaves a scene cell, so it never stays over
        /// a row that is no longer being edited.
        /// </summary>
        private void dgvScene_CellLeave(object sender, DataGridViewCellEventArgs e) {
            date.Visible = false;
        }

        /// <summary>
        /// Only in running-time mode, and only for column 2 (colScene_RunningTime) outside the
        /// header row, the picker is laid over the clicked cell. It is set to an up-down "mm:ss"
        /// format.
        /// </summary>
        private void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e) {
            Rectangle cellRect = dgvScene.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            if (modify == "Scene Running Time" && e.ColumnIndex == 2 && e.RowIndex != -1) {
                date.Top = cellRect.Top + 1;
                date.Left = cellRect.Left;
                date.Height = cellRect.Height;
                date.Width = cellRect.Width;
                date.Parent = dgvScene;
                date.Format = DateTimePickerFormat.Custom;
                date.CustomFormat = "mm:ss";
                date.ShowUpDown = true;
                date.Visible = true;
                // The cell text "mm:ss" is prefixed with "00:" so it parses as hours, minutes and
                // seconds. For example, "05:30" becomes 00:05:30, which the mm:ss custom format
                // shows unchanged.
                // An empty cell, or one past 59:59, starts the picker at 00:00.
                DateTime parsedTime;
                date.Value = DateTime.TryParse("00:" + Convert.ToString(dgvScene.CurrentCell.Value), out parsedTime) ? parsedTime : DateTime.Today;
                date.ValueChanged += new EventHandler(date_ValueChanged);
                // Called directly so the cell is rewritten in the picker's normalised form at
                // once. For example, an empty cell becomes "00:00", because the Today fallback has
                // minute 0 and second 0.
                date_ValueChanged(null, null);
            }
        }

        /// <summary>
        /// Writes the picker's minutes and seconds, each zero-padded, into the running-time cell of
        /// CurrentRow. It depends on the clicked cell having become current. For example, 00:07:05
        /// is written as "07:05".
        /// </summary>
        private void date_ValueChanged(object sender, EventArgs e) {
            dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value = date.Value.Minute.ToString("00") + ":" + date.Value.Second.ToString("00");
        }

        /// <summary>
        /// Editing the remark (column 1) or the running time (column 2) sets the row's status image
        /// to picModify and its StatusValue to 1. The batch save sends only rows whose StatusValue
        /// is above 0.
        /// </summary>
        private void dgvScene_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (!isRead && e.RowIndex != -1 && (e.ColumnIndex == 1 || e.ColumnIndex == 2)) {
                dgvScene.Rows[e.RowIndex].Cells["colScene_Status"].Value = picModify.Image;
                dgvScene.Rows[e.RowIndex].Cells["colScene_StatusValue"].Value = 1;
            }
        }

        /// <summary>
        /// Leaves edit mode and puts every row back to the values kept in its Tag. Unconfirmed
        /// edits are dropped, and the status of every row returns to normal.
        /// </summary>
        private void btnCancel_Scene_Modification_Click(object sender, EventArgs e) {
            modify = string.Empty;
            btnModify_Scene_Remark.Enabled = true;
            btnModify_Scene_RunningTime.Enabled = true;
            btnModify_Scene_Remark.Visible = true;
            btnModify_Scene_RunningTime.Visible = true;
            btnSave_Scene_Modification.Visible = false;
            btnCancel_Scene_Modification.Visible = false;
            dgvScene.Columns["colScene_Remark"].ReadOnly = true;
            foreach (DataGridViewRow sceneRow in dgvScene.Rows) {
                sceneInfo = (SceneInfo)sceneRow.Tag;
                int runningTime = sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low;
                sceneRow.Cells["colScene_Remark"].Value = sceneInfo.remark;
                // Rebuilds "mm:ss" from the two stored bytes. For example, high 1 and low 44 give
                // 300 seconds, which is shown as "05:00".
                sceneRow.Cells["colScene_RunningTime"].Value = (runningTime / 60).ToString("00") + ":" + (runningTime % 60).ToString("00");
                // The status is reset after the remark and time cells are written. Writing those
                // cells fires dgvScene_CellValueChanged, which marks the row as modified, and
                // these two lines undo that mark.
                sceneRow.Cells["colScene_Status"].Value = picNormal.Image;
                sceneRow.Cells["colScene_StatusValue"].Value = 0;
            }
            // Reloads the current row's intensity and relay states into the controls. The stored
            // relay values 0 and 100 divided by 100 give combo index 0 (OFF) or 1 (ON).
            if (dgvScene.CurrentRow != null) {
                sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                nudScene_Dimmer_Intensity.Value = sceneInfo.intensity;
                cboScene_Relay_ONOFFStatus_1.SelectedIndex = sceneInfo.onoffStatus1 / 100;
                cboScene_Relay_ONOFFStatus_2.SelectedIndex = sceneInfo.onoffStatus2 / 100;
            }
        }

        /// <summary>
        /// Sends every row marked in the current edit mode, one packet per row, with a pause after
        /// each. The area byte is always 1.
        /// </summary>
        private void btnSave_Scene_Modification_Click(object sender, EventArgs e) {
            byte area = 1;
            byte sceneNO = 0;
            switch (modify) {
            case "Scene Remark":
                Cursor = Cursors.WaitCursor;
                foreach (DataGridViewRow sceneRow in dgvScene.Rows) {
                    // The unbox to byte works because the remark reply stores addtional[1], a
                    // byte, in colScene_NO. Likewise, StatusValue always holds boxed ints (0, 1 or
                    // 2).
                    sceneNO = (byte)sceneRow.Cells["colScene_NO"].Value;
                    if ((int)sceneRow.Cells["colScene_StatusValue"].Value > 0) {
                        // Builds a 22-byte payload: area, scene number, then 20 bytes pre-filled
                        // with spaces (32) and overwritten by the ASCII remark. colScene_Remark
                        // accepts at most 20 characters, so the copy fits.
                        string remark = sceneRow.Cells["colScene_Remark"].Value.ToString().Trim();
                        Variable.udpPackage.subnetID = Variable.subnetID;
                        Variable.udpPackage.deviceID = Variable.deviceID;
                        Variable.udpPackage.operateCode = 61478;
                        Variable.udpPackage.addtional = new byte[22];
                        Variable.udpPackage.addtional[0] = area;
                        Variable.udpPackage.addtional[1] = sceneNO;
                        for (int i = 2; i < 22; i++) {
                            Variable.udpPackage.addtional[i] = 32;
                        }
                        byte[] remarkBytes = Encoding.ASCII.GetBytes(remark.Trim());
                        Array.Copy(remarkBytes, 0, Variable.udpPackage.addtional, 2, remarkBytes.Length);
                        Variable.udpSocket.Send();
                        Function.Delay(200, false);
                    }
                }
                Cursor = Cursors.Default;
                btnModify_Scene_Remark.Enabled = true;
                btnModify_Scene_RunningTime.Enabled = true;
                btnModify_Scene_Remark.Visible = true;
                btnModify_Scene_RunningTime.Visible = true;
                btnSave_Scene_Modification.Visible = false;
                btnCancel_Scene_Modification.Visible = false;
                dgvScene.Columns["colScene_Remark"].ReadOnly = true;
                break;
            case "Scene Running Time":
                // The mode is cleared first, so clicking cells during or after the batch no longer
                // opens the time picker.
                modify = string.Empty;
                Cursor = Cursors.WaitCursor;
                dgvr_Saved = null;
                foreach (DataGridViewRow sceneRow in dgvScene.Rows) {
                    if ((int)sceneRow.Cells["colScene_StatusValue"].Value > 0) {
                        sceneRow.Selected = false;
                        sceneRow.Selected = true;
                        // dgvr_Saved and the saved time bytes are overwritten for each row sent.
                        // The code-9 reply handler applies them to the row that was sent last.
                        dgvr_Saved = sceneRow;
                        sceneInfo = (SceneInfo)sceneRow.Tag;
                        sceneNO = sceneInfo.sceneNO;
                        byte intensity = sceneInfo.intensity;
                        byte onoffStatus1 = sceneInfo.onoffStatus1;
                        byte onoffStatus2 = sceneInfo.onoffStatus2;
                        // Converts the "mm:ss" cell to seconds and splits it into bytes. For
                        // example, "05:30" gives 330 seconds, so high = 1 and low = 74. Intensity
                        // and relay states come from the Tag, not from the controls.
                        string runningTimeText = sceneRow.Cells["colScene_RunningTime"].Value == null ? "00:00" : sceneRow.Cells["colScene_RunningTime"].Value.ToString();
                        string[] parts = runningTimeText.Split(new char[] { ':' });
                        int seconds = int.Parse(parts[0]) * 60 + int.Parse(parts[1]);
                        byte runningHigh = (byte)(seconds / 256);
                        byte runningLow = (byte)(seconds % 256);
                        running_High_Saved = runningHigh;
                        running_Low_Saved = runningLow;
                        Variable.udpPackage.subnetID = Variable.subnetID;
                        Variable.udpPackage.deviceID = Variable.deviceID;
                        Variable.udpPackage.operateCode = 8;
                        Variable.udpPackage.addtional = new byte[7];
                        Variable.udpPackage.addtional[0] = area;
                        Variable.udpPackage.addtional[1] = sceneNO;
                        Variable.udpPackage.addtional[2] = runningHigh;
                        Variable.udpPackage.addtional[3] = runningLow;
                        Variable.udpPackage.addtional[4] = intensity;
                        Variable.udpPackage.addtional[5] = onoffStatus1;
                        Variable.udpPackage.addtional[6] = onoffStatus2;
                        Variable.udpSocket.Send();
                        Function.Delay(300, false);
                    }
                }
                btnModify_Scene_Remark.Enabled = true;
                btnModify_Scene_RunningTime.Enabled = true;
                btnModify_Scene_Remark.Visible = true;
                btnModify_Scene_RunningTime.Visible = true;
                btnSave_Scene_Modification.Visible = false;
                btnCancel_Scene_Modification.Visible = false;
                Cursor = Cursors.Default;
                break;
            }
        }

        /// <summary>
        /// Enters running-time mode. The clicked button is hidden, the remark button is disabled,
        /// and Save takes the hidden button's place with Cancel 6 px to its right. The running-time
        /// column stays read-only, and edits go through the picker.
        /// </summary>
        private void btnModify_Scene_RunningTime_Click(object sender, EventArgs e) {
            modify = "Scene Running Time";
            btnModify_Scene_Remark.Enabled = false;
            btnModify_Scene_RunningTime.Visible = false;
            btnSave_Scene_Modification.Visible = true;
            btnCancel_Scene_Modification.Visible = true;
            btnSave_Scene_Modification.Left = btnModify_Scene_RunningTime.Left;
            btnCancel_Scene_Modification.Left = btnSave_Scene_Modification.Left + btnSave_Scene_Modification.Width + 6;
        }

        /// <summary>
        /// Enters remark mode in the same way as the running-time button and makes the remark
        /// column editable. Typed changes then mark rows through dgvScene_CellValueChanged.
        /// </summary>
        private void btnModify_Scene_Remark_Click(object sender, EventArgs e) {
            modify = "Scene Remark";
            btnModify_Scene_RunningTime.Enabled = false;
            btnModify_Scene_Remark.Visible = false;
            btnSave_Scene_Modification.Visible = true;
            btnCancel_Scene_Modification.Visible = true;
            btnSave_Scene_Modification.Left = btnModify_Scene_Remark.Left;
            btnCancel_Scene_Modification.Left = btnSave_Scene_Modification.Left + btnSave_Scene_Modification.Width + 6;
            dgvScene.Columns["colScene_Remark"].ReadOnly = false;
        }

        /// <summary>
        /// Mirrors the scroll bar into the numeric box. That box's handler sets the scroll bar
        /// back, and the loop stops because the value is then unchanged.
        /// </summary>
        private void hsbScene_Dimmer_Intensity_ValueChanged(object sender, EventArgs e) {
            nudScene_Dimmer_Intensity.Value = hsbScene_Dimmer_Intensity.Value;
        }

        /// <summary>
        /// While no read is running, it keeps the scroll bar in step and stores the new intensity
        /// in the current row's Tag. For example, 60 is stored as intensity 60.
        /// </summary>
        private void nudScene_Dimmer_Intensity_ValueChanged(object sender, EventArgs e) {
            if (!isRead) {
                hsbScene_Dimmer_Intensity.Value = (int)nudScene_Dimmer_Intensity.Value;
                if (dgvScene.CurrentRow != null) {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.intensity = (byte)nudScene_Dimmer_Intensity.Value;
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }

        /// <summary>
        /// Sends operate code 8 for the current scene. It uses the values shown in the controls and
        /// the running time from the cell, where an empty cell counts as "00:00". For example,
        /// "02:05" is 125 seconds, which gives high 0 and low 125.
        /// </summary>
        private void btnSave_Scene_Intensity_ONOFFStatus_Click(object sender, EventArgs e) {
            if (dgvScene.CurrentRow != null) {
                // Recorded so that the code-9 reply can commit running_High_Saved and
                // running_Low_Saved into this row, or flag the row as an error.
                dgvr_Saved = dgvScene.CurrentRow;
                byte area = 1;
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                byte intensity = (byte)nudScene_Dimmer_Intensity.Value;
                byte onoffStatus1 = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);
                byte onoffStatus2 = (byte)(cboScene_Relay_ONOFFStatus_2.SelectedIndex * 100);
                string runningTimeText = string.IsNullOrEmpty(Convert.ToString(dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value)) ? "00:00" : dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value.ToString();
                string[] parts = runningTimeText.Split(new char[] { ':' });
                int seconds = int.Parse(parts[0]) * 60 + int.Parse(parts[1]);
                byte runningHigh = (byte)(seconds / 256);
                byte runningLow = (byte)(seconds % 256);
                running_High_Saved = runningHigh;
                running_Low_Saved = runningLow;
                Cursor = Cursors.WaitCursor;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 8;
                Variable.udpPackage.addtional = new byte[7];
                Variable.udpPackage.addtional[0] = area;
                Variable.udpPackage.addtional[1] = sceneNO;
                Variable.udpPackage.addtional[2] = runningHigh;
                Variable.udpPackage.addtional[3] = runningLow;
                Variable.udpPackage.addtional[4] = intensity;
                Variable.udpPackage.addtional[5] = onoffStatus1;
                Variable.udpPackage.addtional[6] = onoffStatus2;
                Variable.udpSocket.Send();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Index 1 ("Specify Scene NO.") needs a number from 0 to 255 in txtSceneNO. Index 0 never
        /// parses the box, which then shows "N/A".
        /// </summary>
        private void btnSave_Scene_Resume_Click(object sender, EventArgs e) {
            byte resumeSceneNO = 0;
            if (cboScene_Resume.SelectedIndex == 1 && !byte.TryParse(txtSceneNO.Text.Trim(), out resumeSceneNO)) {
                MessageBox.Show("The \"Scene NO.\" must be 0 to 255!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61523;
            Variable.udpPackage.addtional = new byte[1];
            // The first packet sends 255 for "resume the same scene" and 1 for "specify".
            if (cboScene_Resume.SelectedIndex == 0) {
                Variable.udpPackage.addtional[0] = 255;
            } else {
                Variable.udpPackage.addtional[0] = 1;
            }
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            // Only in specify mode, a second packet with operate code 61527 carries the chosen
            // scene number. The 61524 reply shows its success message only for index 0, and 61528
            // is among the codes that show one.
            if (cboScene_Resume.SelectedIndex == 1) {
                Variable.udpPackage.operateCode = 61527;
                Variable.udpPackage.addtional = new byte[1];
                // The scene number was parsed before the first packet was sent.
                Variable.udpPackage.addtional[0] = resumeSceneNO;
                Variable.udpSocket.Send();
                Function.Delay(200, false);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Index 0 locks the scene-number box and shows "N/A". Any other index unlocks it and asks
        /// the device for its stored scene number, and the 61526 reply writes that number into the
        /// box.
        /// </summary>
        private void cboScene_Resume_SelectedIndexChanged(object sender, EventArgs e) {
            if (cboScene_Resume.SelectedIndex == 0) {
                txtSceneNO.Text = "N/A";
                txtSceneNO.ReadOnly = true;
                txtSceneNO.BackColor = Color.FromKnownColor(KnownColor.Info);
            } else {
                ReadScene_ResumeValue();
                txtSceneNO.ReadOnly = false;
                txtSceneNO.BackColor = Color.FromKnownColor(KnownColor.Window);
            }
        }

        private void btnRead_Scene_Click(object sender, EventArgs e) {
            ReadScene();
        }

        /// <summary>
        /// Scene 0 disables the intensity and relay editors. Any other scene enables them and loads
        /// the values from its Tag. A stored relay value that is not 0 selects ON.
        /// </summary>
        private void dgvScene_SelectionChanged(object sender, EventArgs e) {
            if (!isRead) {
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                bool enabled = sceneNO != 0;
                nudScene_Dimmer_Intensity.Enabled = enabled;
                hsbScene_Dimmer_Intensity.Enabled = enabled;
                btnSave_Scene_Dimmer_Intensity.Enabled = enabled;
                cboScene_Relay_ONOFFStatus_1.Enabled = enabled;
                btnSave_Scene_Relay_ONOFFStatus_1.Enabled = enabled;
                cboScene_Relay_ONOFFStatus_2.Enabled = enabled;
                btnSave_Scene_Relay_ONOFFStatus_2.Enabled = enabled;
                if (dgvScene.CurrentRow != null) {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    nudScene_Dimmer_Intensity.Value = sceneInfo.intensity;
                    // The Items.Count checks guard against a selection change before Load has
                    // filled the combos, since setting SelectedIndex on an empty combo would
                    // throw.
                    if (cboScene_Relay_ONOFFStatus_1.Items.Count > 0) {
                        cboScene_Relay_ONOFFStatus_1.SelectedIndex = sceneInfo.onoffStatus1 == 0 ? 0 : 1;
                    }
                    if (cboScene_Relay_ONOFFStatus_2.Items.Count > 0) {
                        cboScene_Relay_ONOFFStatus_2.SelectedIndex = sceneInfo.onoffStatus2 == 0 ? 0 : 1;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the socket's device type to 2002 before the base initialisation runs. It then fills
        /// the combos in a fixed order, because index 0 and 1 are what the send code and the reply
        /// code translate to protocol values.
        /// </summary>
        private void frmTrailClick_1D2R_Load(object sender, EventArgs e) {
            Variable.udpSocket.deviceType = 2002;
            BaseInit();
            InitDeviceList();
            cboScene_Resume.Items.Add("Resume the same scene as before power off");
            cboScene_Resume.Items.Add("Specify Scene NO.");
            cboScene_Relay_ONOFFStatus_1.Items.Add("OFF");
            cboScene_Relay_ONOFFStatus_1.Items.Add("ON");
            cboScene_Relay_ONOFFStatus_2.Items.Add("OFF");
            cboScene_Relay_ONOFFStatus_2.Items.Add("ON");
        }

        /// <summary>
        /// The base handler runs first. remark collects the ASCII text for the cases that carry a
        /// remark.
        /// </summary>
        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional) {
            base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);
            string remark = string.Empty;
            switch (operateCode) {
            case 61463:
                // Byte 0 selects the limit: 0 is the lower limit and anything else the higher one.
                // A value of 255 falls back to 0 for the lower limit and 100 for the higher one.
                if (addtional[0] == 0) {
                    nudLowerLimit.Value = addtional[1] != 255 ? addtional[1] : 0;
                } else {
                    nudHigherLimit.Value = addtional[1] != 255 ? addtional[1] : 100;
                }
                break;
            case 61455:
                // Builds the remark from byte 1 onward, one byte at a time, skipping 255 padding.
                // Byte 0 names the channel: 1 is the dimmer, 2 is relay 1 and 3 is relay 2. The
                // text goes to both the Channel tab and the Scene tab.
                for (int i = 1; i < lenOfAddtional; i++) {
                    if (addtional[i] != 255) {
                        remark += Encoding.ASCII.GetString(addtional, i, 1);
                    }
                }
                remark = remark.Trim();
                switch (addtional[0]) {
                case 1:
                    txtRemark_Dimmer.Text = remark;
                    txtScene_Dimmer_Remark.Text = remark;
                    break;
                case 2:
                    txtRemark_Relay_1.Text = remark;
                    txtScene_Relay_Remark_1.Text = remark;
                    break;
                case 3:
                    txtRemark_Relay_2.Text = remark;
                    txtScene_Relay_Remark_2.Text = remark;
                    break;
                }
                break;
            case 61465:
                if (addtional[0] == 1) {
                    MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                break;
            case 61457:
            case 61506:
            case 61520:
            case 61528:
                // For this group of codes, 248 in byte 0 is the value that triggers the success
                // message. Any other value is ignored without a message.
                if (addtional[0] == 248) {
                    MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                break;
            case 61518:
                // Switching-on delays come in tenths of a second. For example, 35 is shown as 3.5
                // s.
                nudSwitchingOn_1.Value = (decimal)(addtional[0] / 10d);
                nudSwitchingOn_2.Value = (decimal)(addtional[1] / 10d);
                break;
            case 61504:
                nudProtection_1.Value = addtional[0];
                nudProtection_2.Value = addtional[1];
                break;
            case 61522:
                if (cboScene_Resume.Items.Count > 0) {
                    // 255 means "resume the same scene", so it selects index 0. Any other value
                    // selects "Specify Scene NO.", which also fires that combo's handler and reads
                    // the stored number.
                    cboScene_Resume.SelectedIndex = addtional[0] == 255 ? 0 : 1;
                }
                break;
            case 61526:
                txtSceneNO.Text = addtional[0].ToString();
                break;
            case 61524:
                if (addtional[0] == 248 && cboScene_Resume.SelectedIndex == 0) {
                    MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                break;
            case 61477: {
                // Scene remark reply: byte 1 is the scene number and the remark starts at byte 2.
                // A new row is appended with an empty running time, which the code-1 reply fills
                // later.
                for (int i = 2; i < lenOfAddtional; i++) {
                    if (addtional[i] != 255) {
                        remark += Encoding.ASCII.GetString(addtional, i, 1);
                    }
                }
                remark = remark.Trim();
                dgvScene.Rows.Add(1);
                DataGridViewRow sceneRow = dgvScene.Rows[dgvScene.Rows.Count - 1];
                sceneRow.Cells["colScene_NO"].Value = addtional[1];
                sceneRow.Cells["colScene_Remark"].Value = remark;
                sceneRow.Cells["colScene_RunningTime"].Value = "";
                sceneRow.Cells["colScene_Status"].Value = picNormal.Image;
                sceneRow.Cells["colScene_StatusValue"].Value = 0;
                // Every SceneInfo member is set here, so nothing is left over from the previous
                // scene in the shared scratch field.
                sceneInfo.sceneNO = addtional[1];
                sceneInfo.remark = remark;
                sceneInfo.runningTime_High = 0;
                sceneInfo.runningTime_Low = 0;
                sceneInfo.intensity = 0;
                sceneInfo.onoffStatus1 = 0;
                sceneInfo.onoffStatus2 = 0;
                sceneRow.Tag = sceneInfo;
                sceneRow.Selected = true;
                break;
            }
            // Running-time reply for the row whose scene number matches byte 1. Bytes 2 and 3 hold
            // the seconds (high × 256 + low), byte 4 the intensity and bytes 5–6 the relay states.
            // For example, 0 and 90 give "01:30".
            case 1:
                foreach (DataGridViewRow sceneRow in dgvScene.Rows) {
                    if ((byte)sceneRow.Cells["colScene_NO"].Value == addtional[1]) {
                        int runningTime = addtional[2] * 256 + addtional[3];
                        sceneRow.Cells["colScene_RunningTime"].Value = (runningTime / 60).ToString("00") + ":" + (runningTime % 60).ToString("00");
                        // The intensity box and combos show the values of the latest reply. During
                        // ReadScene their handlers skip the Tag, so the Tag is set explicitly
                        // below, with relay states normalised to 0 or 100.
                        nudScene_Dimmer_Intensity.Value = addtional[4];
                        if (cboScene_Relay_ONOFFStatus_1.Items.Count > 0) {
                            cboScene_Relay_ONOFFStatus_1.SelectedIndex = addtional[5] == 0 ? 0 : 1;
                        }
                        if (cboScene_Relay_ONOFFStatus_2.Items.Count > 0) {
                            cboScene_Relay_ONOFFStatus_2.SelectedIndex = addtional[6] == 0 ? 0 : 1;
                        }
                        sceneInfo = (SceneInfo)sceneRow.Tag;
                        sceneInfo.runningTime_High = addtional[2];
                        sceneInfo.runningTime_Low = addtional[3];
                        sceneInfo.intensity = addtional[4];
                        sceneInfo.onoffStatus1 = (byte)(addtional[5] == 0 ? 0 : 100);
                        sceneInfo.onoffStatus2 = (byte)(addtional[6] == 0 ? 0 : 100);
                        sceneRow.Tag = sceneInfo;
                        break;
                    }
                }
                break;
            case 9:
                // A reply of 248 commits the time that was sent into the Tag and resets the row to
                // normal. Any other value shows the error image and sets StatusValue 2, which
                // stays above 0, so the row is sent again by the next batch save.
                if (dgvr_Saved != null) {
                    if (addtional[0] == 248) {
                        sceneInfo = (SceneInfo)dgvr_Saved.Tag;
                        sceneInfo.runningTime_High = running_High_Saved;
                        sceneInfo.runningTime_Low = running_Low_Saved;
                        dgvr_Saved.Tag = sceneInfo;
                        dgvr_Saved.Cells["colScene_Status"].Value = picNormal.Image;
                        dgvr_Saved.Cells["colScene_StatusValue"].Value = 0;
                    } else {
                        dgvr_Saved.Cells["colScene_Status"].Value = picError.Image;
                        dgvr_Saved.Cells["colScene_StatusValue"].Value = 2;
                    }
                }
                break;
            case 297:
                // A value of 1 checks the box for that contact. Any other value leaves it
                // unchecked.
                chkEnableDryContact1.Checked = addtional[0] == 1;
                chkEnableDryContact2.Checked = addtional[1] == 1;
                chkEnableDryContact3.Checked = addtional[2] == 1;
                chkEnableDryContact4.Checked = addtional[3] == 1;
                break;
            case 299:
                if (addtional[0] == 248) {
                    MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } else {
                    MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                break;
            case 53766:
                if (addtional[0] == 248) {
                    // Every byte other than 248 becomes a contact type, added to the grid by
                    // GetDryContactType in order. The leading status byte is skipped because it
                    // equals 248.
                    foreach (byte type in addtional) {
                        if (type != 248) {
                            GetDryContactType(type);
                        }
                    }
                } else {
                    MessageBox.Show("Read Type failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                break;
            case 53809:
                if (addtional[0] == 248) {
                    // Byte i holds the mode of contact i, matching the 1-based colNO. Both rows of
                    // a mechanical switch share a colNO and are updated together. Type-0 rows show
                    // "N/A", 0 shows "On/Off Mode" and any other value shows "Dimming Mode".
                    for (int i = 1; i < lenOfAddtional; i++) {
                        foreach (DataGridViewRow contactRow in dgvDryContactInformation.Rows) {
                            if (int.Parse(contactRow.Cells["colNO"].Value.ToString()) == i) {
                                contactRow.Cells["colMode_Value"].Value = addtional[i];
                                if (int.Parse(contactRow.Cells["colType_Value"].Value.ToString()) == 0) {
                                    contactRow.Cells["colMode"].Value = "N/A";
                                } else if (addtional[i] == 0) {
                                    contactRow.Cells["colMode"].Value = "On/Off Mode";
                                } else {
                                    contactRow.Cells["colMode"].Value = "Dimming Mode";
                                }
                            }
                        }
                    }
                } else {
                    MessageBox.Show("Read Mode failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                break;
            case 53777:
                if (addtional[0] == 248) {
                    // Byte 1 is the 0-based contact, byte 2 is the status and the remark starts at
                    // byte 3. Rows with status "N/A" count as 1, matching ReadDryContactRemark,
                    // which sends 1 for any row that is not "OFF".
                    for (int i = 3; i < lenOfAddtional; i++) {
                        if (addtional[i] != 255) {
                            remark += Encoding.ASCII.GetString(addtional, i, 1);
                        }
                    }
                    remark = remark.Trim();
                    foreach (DataGridViewRow contactRow in dgvDryContactInformation.Rows) {
                        if (byte.Parse(contactRow.Cells["colNO"].Value.ToString()) == addtional[1] + 1
                            && (contactRow.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1) == addtional[2]) {
                            contactRow.Cells["colRemark"].Value = remark;
                            break;
                        }
                    }
                } else {
                    MessageBox.Show("Read Remark failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                break;
            case 53785:
                if (addtional[0] == 248) {
                    // The delay in seconds is byte 3 × 256 + byte 4, shown without zero padding.
                    // For example, 90 is shown as "1:30". Only the type-0 row matching the contact
                    // and its ON/OFF status gets the value, and rows of other types are set to
                    // "N/A".
                    int delaySeconds = addtional[3] * 256 + addtional[4];
                    string delay = (delaySeconds / 60).ToString() + ":" + (delaySeconds % 60).ToString();
                    foreach (DataGridViewRow contactRow in dgvDryContactInformation.Rows) {
                        if (int.Parse(contactRow.Cells["colType_Value"].Value.ToString()) == 0) {
                            if (int.Parse(contactRow.Cells["colNO"].Value.ToString()) == addtional[1] + 1
                                && (contactRow.Cells["colStatus"].Value.ToString() == "ON" ? 1 : 0) == addtional[2]) {
                                contactRow.Cells["colDelay"].Value = delay;
                            }
                        } else {
                            contactRow.Cells["colDelay"].Value = "N/A";
                        }
                    }
                } else {
                    MessageBox.Show("Read Delay failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                break;
            case 53789:
                if (addtional[0] == 248) {
                    string type = string.Empty;
                    string parameter1 = string.Empty;
                    string parameter2 = string.Empty;
                    string parameter3 = string.Empty;
                    // One reply adds one command row. Byte 3 is the 0-based command number, byte 4
                    // the type, bytes 5–6 the target subnet and device (255 is shown as 0) and
                    // bytes 7–10 the parameters. The raw bytes are kept in hidden columns.
                    GetAddtionalDescription(addtional[4], addtional[7], addtional[8], addtional[9], addtional[10], out type, out parameter1, out parameter2, out parameter3);
                    dgvCommandsOfCurrentDryContact.Rows.Add(1);
                    DataGridViewRow commandRow = dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1];
                    commandRow.Cells["colCommand_NO"].Value = (addtional[3] + 1).ToString();
                    commandRow.Cells["colCommand_SubnetID"].Value = (addtional[5] != 255 ? addtional[5] : 0).ToString();
                    commandRow.Cells["colCommand_DeviceID"].Value = (addtional[6] != 255 ? addtional[6] : 0).ToString();
                    // A type of 255 is stored as 3, the same substitution GetAddtionalDescription
                    // makes before looking up the name.
                    commandRow.Cells["colCommand_TypeID"].Value = (addtional[4] != 255 ? addtional[4] : 3).ToString();
                    commandRow.Cells["colCommand_Type"].Value = type;
                    commandRow.Cells["colCommand_Parameter1ID"].Value = addtional[7].ToString();
                    commandRow.Cells["colCommand_Parameter1"].Value = parameter1;
                    commandRow.Cells["colCommand_Parameter2ID"].Value = addtional[8].ToString();
                    commandRow.Cells["colCommand_Parameter2"].Value = parameter2;
                    commandRow.Cells["colCommand_Parameter3ID_High"].Value = addtional[9].ToString();
                    commandRow.Cells["colCommand_Parameter3ID_Low"].Value = addtional[10].ToString();
                    commandRow.Cells["colCommand_Parameter3"].Value = parameter3;
                } else {
                    MessageBox.Show("Read commands of current Dry Contact failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                break;
            case 61479:
                // Remark-save reply: the edited cell text becomes the row's confirmed remark in
                // the Tag, and the modified mark is cleared.
                foreach (DataGridViewRow sceneRow in dgvScene.Rows) {
                    if ((byte)sceneRow.Cells["colScene_NO"].Value == addtional[1]) {
                        sceneInfo = (SceneInfo)sceneRow.Tag;
                        sceneInfo.remark = sceneRow.Cells["colScene_Remark"].Value.ToString();
                        sceneRow.Cells["colScene_Status"].Value = picNormal.Image;
                        sceneRow.Cells["colScene_StatusValue"].Value = 0;
                        sceneRow.Tag = sceneInfo;
                        break;
                    }
                }
                break;
            }
        }

        /// <summary>
        /// The form is resized for the tab before the base handler runs. Reads start only when both
        /// subnet and device IDs are non-zero. Channel values are read on every visit, scenes only
        /// while the scene grid is empty, and dry-contact enable flags on every visit with the full
        /// contact read only while the contact grid is empty.
        /// </summary>
        protected override void tbcDevice_SelectedIndexChanged(object sender, EventArgs e) {
            switch (tbcDevice.SelectedTab.Name) {
            case "tpChannel":
                ChangeFormSize(new Size(597, 470));
                break;
            case "tpScene":
                ChangeFormSize(new Size(1009, 442));
                break;
            case "tpDryContact":
                ChangeFormSize(new Size(1162, 485));
                break;
            }
            base.tbcDevice_SelectedIndexChanged(sender, e);
            if (Variable.subnetID != 0 && Variable.deviceID != 0) {
                switch (tbcDevice.SelectedTab.Name) {
                case "tpChannel":
                    ReadAll_Channel();
                    break;
                case "tpScene":
                    if (dgvScene.Rows.Count == 0) {
                        ReadAll_Scene();
                    }
                    break;
                case "tpDryContact":
                    ReadDryContactStatus();
                    if (dgvDryContactInformation.Rows.Count == 0) {
                        ReadAll();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Lower and higher limits share operate code 61462. The selector byte (0 or 1) comes back
        /// as byte 0 of the reply and decides which box is filled.
        /// </summary>
        private void ReadLowerLimit() {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61462;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 0;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Cursor = Cursors.Default;
        }

        private void ReadHigherLimit() {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61462;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Channel number 1 asks for the dimmer's remark. The reply case uses the same number to
        /// choose the text boxes.
        /// </summary>
        private void ReadRemark_Dimmer() {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61454;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sent with no payload. The single reply carries both relays' delays in bytes 0 and 1.
        /// </summary>
        private void ReadSwitchingOn() {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61517;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Cursor = Cursors.Default;
        }

        private void ReadProtection() {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61503;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// One buffer is sent twice, with byte 0 changed from 2 to 3 between the sends, to ask for
        /// the relay-1 and relay-2 remarks. The 200 ms pause keeps the two requests apart.
        /// </summary>
        private void ReadRemark_Relay() {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61454;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 2;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Variable.udpPackage.addtional[0] = 3;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Dimmer reads run one after another, each waiting 200 ms before the next request reuses
        /// the shared package.
        /// </summary>
        private void ReadAll_Dimmer() {
            ReadLowerLimit();
            ReadHigherLimit();
            ReadRemark_Dimmer();
        }

        private void ReadAll_Relay() {
            ReadSwitchingOn();
            ReadProtection();
            ReadRemark_Relay();
        }

        /// <summary>
        /// Sends the same sequence as ReadAll_Dimmer followed by ReadAll_Relay.
        /// </summary>
        private void ReadAll_Channel() {
            ReadLowerLimit();
            ReadHigherLimit();
            ReadRemark_Dimmer();
            ReadSwitchingOn();
            ReadProtection();
            ReadRemark_Relay();
        }

        private void tsmRefresh_Dimmer_LowerLimit_Click(object sender, EventArgs e) {
            ReadLowerLimit();
        }

        private void tsmRefresh_Dimmer_HigherLimit_Click(object sender, EventArgs e) {
            ReadHigherLimit();
        }

        private void tsmRefresh_Dimmer_Remark_Click(object sender, EventArgs e) {
            ReadRemark_Dimmer();
        }

        private void tsmRefresh_Dimmer_Click(object sender, EventArgs e) {
            ReadAll_Dimmer();
        }

        private void tsmRefresh_Relay_SwitchingOn_Click(object sender, EventArgs e) {
            ReadSwitchingOn();
        }

        private void tsmRefresh_Relay_Protection_Click(object sender, EventArgs e) {
            ReadProtection();
        }

        private void tsmRefresh_Relay_Remark_Click(object sender, EventArgs e) {
            ReadRemark_Relay();
        }

        private void tsmRefresh_Relay_Click(object sender, EventArgs e) {
            ReadAll_Relay();
        }

        private void tsmRefresh_All_Click(object sender, EventArgs e) {
            ReadAll_Channel();
        }

        /// <summary>
        /// Two packets with operate code 61464: selector 0 with the lower limit, then, after 200
        /// ms, selector 1 with the higher limit, both limits from 0 to 100.
        /// </summary>
        private void btnSave_LowerLimit_HigherLimit_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61464;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 0;
            Variable.udpPackage.addtional[1] = (byte)nudLowerLimit.Value;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpPackage.addtional[1] = (byte)nudHigherLimit.Value;
            Variable.udpSocket.Send();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// 21-byte payload: channel 1, then 20 space-filled bytes overwritten by the trimmed ASCII
        /// remark. The box's MaxLength of 20 keeps the copy inside the buffer.
        /// </summary>
        private void btnSave_Remark_Dimmer_Click(object sender, EventArgs e) {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 61456;
            Variable.udpPackage.addtional[0] = 1;
            for (int i = 1; i < 21; i++) {
                Variable.udpPackage.addtional[i] = 32;
            }
            byte[] remarkBytes = Encoding.ASCII.GetBytes(txtRemark_Dimmer.Text.Trim());
            Array.Copy(remarkBytes, 0, Variable.udpPackage.addtional, 1, remarkBytes.Length);
            Variable.udpSocket.Send();
        }

        /// <summary>
        /// Both relays' delays are sent as tenths in one packet. For example, 2.5 s becomes 25, and
        /// the maximum 25.0 s becomes 250, which still fits a byte.
        /// </summary>
        private void btnSave_SwitchingOn_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61519;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = (byte)(nudSwitchingOn_1.Value * 10);
            Variable.udpPackage.addtional[1] = (byte)(nudSwitchingOn_2.Value * 10);
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Both relays' protection delays, from 0 to 60 minutes, go in one packet, relay 1 first.
        /// </summary>
        private void btnSave_Protection_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61505;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = (byte)nudProtection_1.Value;
            Variable.udpPackage.addtional[1] = (byte)nudProtection_2.Value;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same layout as the dimmer remark, with channel 2 in byte 0.
        /// </summary>
        private void btnSave_Remark_Relay_1_Click(object sender, EventArgs e) {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 61456;
            Variable.udpPackage.addtional[0] = 2;
            for (int i = 1; i < 21; i++) {
                Variable.udpPackage.addtional[i] = 32;
            }
            byte[] remarkBytes = Encoding.ASCII.GetBytes(txtRemark_Relay_1.Text.Trim());
            Array.Copy(remarkBytes, 0, Variable.udpPackage.addtional, 1, remarkBytes.Length);
            Variable.udpSocket.Send();
        }

        /// <summary>
        /// Same layout as the dimmer remark, with channel 3 in byte 0.
        /// </summary>
        private void btnSave_Remark_Relay_2_Click(object sender, EventArgs e) {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 61456;
            Variable.udpPackage.addtional[0] = 3;
            for (int i = 1; i < 21; i++) {
                Variable.udpPackage.addtional[i] = 32;
            }
            byte[] remarkBytes = Encoding.ASCII.GetBytes(txtRemark_Relay_2.Text.Trim());
            Array.Copy(remarkBytes, 0, Variable.udpPackage.addtional, 1, remarkBytes.Length);
            Variable.udpSocket.Send();
        }

        /// <summary>
        /// The remark reads are included because their replies also fill the read-only channel
        /// labels on the Scene tab.
        /// </summary>
        private void ReadAll_Scene() {
            ReadScene_Resume();
            ReadScene();
            ReadRemark_Dimmer();
            ReadRemark_Relay();
        }

        /// <summary>
        /// Clears the grid and requests each scene from the "From" number to the "To" number,
        /// asking for the remark first (which creates the row) and then the running time. If "From"
        /// is above "To", no request is sent and the grid stays empty. The 0–12 range of the boxes
        /// keeps the byte loop from wrapping.
        /// </summary>
        private void ReadScene() {
            isRead = true;
            dgvScene.Rows.Clear();
            for (byte sceneNO = (byte)nudSceneNO_From.Value; sceneNO <= (byte)nudSceneNO_To.Value; sceneNO++) {
                ReadScene_Remark(sceneNO);
                ReadScene_RunningTime(sceneNO);
            }
            isRead = false;
            // Row 0 is deselected and selected again after isRead is cleared. The selection change
            // then runs dgvScene_SelectionChanged with its handlers active, loading the current
            // row's values into the editors.
            if (dgvScene.Rows.Count > 0) {
                dgvScene.Rows[0].Selected = false;
                dgvScene.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Asks for area 1's remark for one scene, then waits 300 ms so the reply can add its row
        /// before the running-time request.
        /// </summary>
        private void ReadScene_Remark(byte sceneNO) {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61476;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpPackage.addtional[1] = sceneNO;
            Variable.udpSocket.Send();
            Function.Delay(300, false);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Operate code 0 with area 1 and the scene number. The code-1 reply fills the running
        /// time, intensity and relay states of the matching row.
        /// </summary>
        private void ReadScene_RunningTime(byte sceneNO) {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpPackage.addtional[1] = sceneNO;
            Variable.udpSocket.Send();
            Function.Delay(300, false);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Asks which power-on resume mode is set. The 61522 reply picks the combo index.
        /// </summary>
        private void ReadScene_Resume() {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61521;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Asks for the stored power-on scene number. The 61526 reply writes it into txtSceneNO.
        /// </summary>
        private void ReadScene_ResumeValue() {
            Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61525;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Maps the type byte to a name, leaving it empty for unlisted values, and adds the grid
        /// rows for one contact. Type 0 gets two rows, ON and OFF, sharing one colNO with delay
        /// "0:0". Every other type gets one row with status and delay "N/A". For example, types 0
        /// and 3 produce rows 1-ON, 1-OFF and 2.
        /// </summary>
        private string GetDryContactType(byte type) {
            string typeName = string.Empty;
            switch (type) {
            case 0:
                typeName = "Mechanical Switch";
                break;
            case 1:
                typeName = "Single On";
                break;
            case 2:
                typeName = "Single Off";
                break;
            case 3:
                typeName = "Single On/Off";
                break;
            case 4:
                typeName = "Combination On";
                break;
            case 5:
                typeName = "Combination Off";
                break;
            case 6:
                typeName = "Combination On/Off";
                break;
            case 255:
                typeName = "Invalid";
                break;
            }
            if (type == 0) {
                dgvDryContactInformation.Rows.Add(2);
                DataGridViewRow onRow = dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2];
                onRow.Cells["colNO"].Value = row;
                onRow.Cells["colType_Value"].Value = type;
                onRow.Cells["colType"].Value = typeName;
                onRow.Cells["colMode"].Value = "N/A";
                onRow.Cells["colStatus"].Value = "ON";
                onRow.Cells["colDelay"].Value = "0:0";
                DataGridViewRow offRow = dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1];
                offRow.Cells["colNO"].Value = row;
                offRow.Cells["colType_Value"].Value = type;
                offRow.Cells["colType"].Value = typeName;
                offRow.Cells["colMode"].Value = "N/A";
                offRow.Cells["colStatus"].Value = "OFF";
                offRow.Cells["colDelay"].Value = "0:0";
            } else {
                dgvDryContactInformation.Rows.Add(1);
                DataGridViewRow contactRow = dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1];
                contactRow.Cells["colNO"].Value = row;
                contactRow.Cells["colType_Value"].Value = type;
                contactRow.Cells["colType"].Value = typeName;
                contactRow.Cells["colStatus"].Value = "N/A";
                contactRow.Cells["colDelay"].Value = "N/A";
            }
            row++;
            return typeName;
        }

        /// <summary>
        /// Shows seconds as m:s without padding, followed by a unit label. For example, high 0 and
        /// low 150 give "2:30(Running time(mm:ss))".
        /// </summary>
        private static string FormatRunningTime(byte high, byte low) {
            int seconds = high * 256 + low;
            return (seconds / 60).ToString() + ":" + (seconds % 60).ToString() + "(Running time(mm:ss))";
        }

        /// <summary>
        /// Values 0–30 are shown with a C label. Anything higher is shown as value + 1 with an F
        /// label. For example, 25 gives "25C(Temperature)" and 31 gives "32F(Temperature)".
        /// </summary>
        private static string FormatTemperature(byte value) {
            if (value >= 0 && value <= 30) {
                return value.ToString() + "C(Temperature)";
            }
            return (value + 1).ToString() + "F(Temperature)";
        }

        /// <summary>
        /// A type of 255 is read as 3, and the type name comes from Function.GetKeyFunctionDesc.
        /// Each parameter starts as "N/A" and is replaced only for the types listed. Types 10 and
        /// 18 choose parameter 2 and 3 text by the value of parameter 1.
        /// </summary>
        private void GetAddtionalDescription(byte type_Byte, byte parameter1_Byte, byte parameter2_Byte, byte parameter3_High_Byte, byte parameter3_Low_Byte, out string type, out string parameter1, out string parameter2, out string parameter3) {
            if (type_Byte == 255) {
                type_Byte = 3;
            }
            type = Function.GetKeyFunctionDesc("S-Wave", type_Byte);
            parameter1 = "N/A";
            parameter2 = "N/A";
            parameter3 = "N/A";
            switch (type_Byte) {
            case 0:
                parameter1 = parameter1_Byte.ToString() + "(Area no.)";
                parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                break;
            case 1:
                parameter1 = parameter1_Byte.ToString() + "(Area no.)";
                parameter2 = parameter2_Byte.ToString() + "(Sequence no.)";
                break;
            case 2:
                parameter1 = parameter1_Byte.ToString() + "(Switch no.)";
                parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                break;
            case 4:
                parameter1 = parameter1_Byte.ToString() + "(Cannel No.)";
                parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                parameter3 = FormatRunningTime(parameter3_High_Byte, parameter3_Low_Byte);
                break;
            case 5:
                parameter1 = "All areas";
                parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                break;
            case 6:
                parameter1 = "All Channels";
                parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                parameter3 = FormatRunningTime(parameter3_High_Byte, parameter3_Low_Byte);
                break;
            case 7:
                parameter1 = parameter1_Byte.ToString() + "(Switch no.)";
                parameter2 = Function.GetKeyFunctionDesc("Stop On Off", parameter2_Byte) + "(Switch Status)";
                break;
            case 9:
                parameter1 = Function.GetKeyFunctionDesc("SMS Control", parameter1_Byte);
                parameter2 = parameter2_Byte.ToString() + "(No.)";
                break;
            case 10:
                parameter1 = Function.GetKeyFunctionDesc("Panel Control", parameter1_Byte);
                switch (parameter1_Byte) {
                case 1:
                case 2:
                case 3:
                case 11:
                case 12:
                case 20:
                    parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                    break;
                case 4:
                case 7:
                case 8:
                case 19:
                    parameter2 = FormatTemperature(parameter2_Byte);
                    break;
                case 5:
                    parameter2 = Function.GetKeyFunctionDesc("AC FAN Speed", parameter2_Byte) + "(FAN speed)";
                    break;
                case 6:
                    parameter2 = Function.GetKeyFunctionDesc("AC Mode", parameter2_Byte) + "(Mode)";
                    break;
                case 9:
                case 10:
                    parameter2 = parameter2_Byte.ToString();
                    break;
                case 13:
                case 14:
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    break;
                case 15:
                case 16:
                case 17:
                case 18:
                    parameter2 = parameter2_Byte.ToString();
                    parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                    break;
                case 21:
                    parameter2 = Function.GetKeyFunctionDesc("Floor Heating Mode", parameter2_Byte) + "(Switch Status)";
                    break;
                case 22:
                    parameter2 = parameter2_Byte.ToString() + "(Page no.)";
                    break;
                }
                break;
            case 13:
                parameter1 = parameter1_Byte.ToString();
                parameter2 = "N/A";
                parameter3 = FormatRunningTime(parameter3_High_Byte, parameter3_Low_Byte);
                break;
            case 18:
                parameter1 = Function.GetKeyFunctionDesc("Zone-Audio 2", parameter1_Byte);
                switch (parameter1_Byte) {
                case 1:
                    parameter2 = Function.GetKeyFunctionDesc("Source Control", parameter2_Byte);
                    break;
                case 2:
                    parameter2 = Function.GetKeyFunctionDesc("Play Mode", parameter2_Byte);
                    break;
                case 3:
                    parameter2 = Function.GetKeyFunctionDesc("Play List/Radio Channel", parameter2_Byte);
                    if (parameter2_Byte == 3 || parameter2_Byte == 6) {
                        // For these choices, parameter 3 is a 16-bit number built from the high
                        // and low bytes. For example, 1 and 4 give 260.
                        parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                    }
                    break;
                case 4:
                    parameter2 = Function.GetKeyFunctionDesc("Play Control", parameter2_Byte);
                    break;
                case 5:
                    parameter2 = Function.GetKeyFunctionDesc("Volume Control", parameter2_Byte);
                    switch (parameter2_Byte) {
                    case 1:
                        switch (parameter3_High_Byte) {
                        case 1:
                        case 2:
                            parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                            break;
                        case 3:
                            // Turns the low byte into a percentage that falls as the byte rises.
                            // For example, 0 gives 100%, 40 gives round(39/79 × 100) = 49%, and 79
                            // gives 0%.
                            parameter3 = "VOL: " + Math.Round((79d - parameter3_Low_Byte) / 79d * 100d).ToString() + "%";
                            break;
                        }
                        break;
                    case 2:
                    case 3:
                        parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_Low_Byte);
                        break;
                    }
                    break;
                case 6:
                    parameter2 = parameter2_Byte.ToString();
                    parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                    break;
                }
                break;
            }
        }

        /// <summary>
        /// Unchecks all four boxes before asking, so a missing reply leaves them cleared rather
        /// than showing old states. The 297 reply sets them.
        /// </summary>
        private void ReadDryContactStatus() {
            if (Variable.subnetID != 0 && Variable.deviceID != 0) {
                Cursor = Cursors.WaitCursor;
                chkEnableDryContact1.CheckState = CheckState.Unchecked;
                chkEnableDryContact2.CheckState = CheckState.Unchecked;
                chkEnableDryContact3.CheckState = CheckState.Unchecked;
                chkEnableDryContact4.CheckState = CheckState.Unchecked;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 296;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Cursor = Cursors.Default;
            }
        }

        private void btnSave_EnableDryContact_Click(object sender, EventArgs e) {
            WriteDryContactStatus();
        }

        /// <summary>
        /// Sends one byte per contact, 1 for checked and 0 otherwise. The 299 reply reports success
        /// or failure.
        /// </summary>
        private void WriteDryContactStatus() {
            if (Variable.subnetID != 0 && Variable.deviceID != 0) {
                Cursor = Cursors.WaitCursor;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 298;
                Variable.udpPackage.addtional = new byte[4];
                Variable.udpPackage.addtional[0] = (byte)(chkEnableDryContact1.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[1] = (byte)(chkEnableDryContact2.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[2] = (byte)(chkEnableDryContact3.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[3] = (byte)(chkEnableDryContact4.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpSocket.Send();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the grid and restarts numbering at 1 before asking for types. isScan blocks
        /// grid-click command reads while the 53766 reply rebuilds the rows during the 200 ms
        /// pause.
        /// </summary>
        private void ReadDryContactType() {
            if (Variable.subnetID != 0 && Variable.deviceID != 0) {
                Cursor = Cursors.WaitCursor;
                isScan = true;
                row = 1;
                dgvDryContactInformation.Rows.Clear();
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 53765;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(200, false);
                isScan = false;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Blanks the mode column, then asks for all modes in one request and waits 500 ms for the
        /// 53809 reply.
        /// </summary>
        private void ReadDryContactMode() {
            if (Variable.subnetID != 0 && Variable.deviceID != 0) {
                Cursor = Cursors.WaitCursor;
                foreach (DataGridViewRow contactRow in dgvDryContactInformation.Rows) {
                    contactRow.Cells["colMode"].Value = "";
                }
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 53808;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(500, false);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends one request per grid row: the 0-based contact number, then 0 for an "OFF" row or 1
        /// otherwise. A mechanical switch is therefore asked for both its ON and OFF remarks.
        /// </summary>
        private void ReadDryContactRemark() {
            if (Variable.subnetID != 0 && Variable.deviceID != 0) {
                Cursor = Cursors.WaitCursor;
                foreach (DataGridViewRow contactRow in dgvDryContactInformation.Rows) {
                    contactRow.Cells["colRemark"].Value = "";
                }
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 53776;
                Variable.udpPackage.addtional = new byte[2];
                foreach (DataGridViewRow contactRow in dgvDryContactInformation.Rows) {
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(contactRow.Cells["colNO"].Value.ToString()) - 1);
                    if (contactRow.Cells["colStatus"].Value.ToString() == "OFF") {
                        Variable.udpPackage.addtional[1] = 0;
                    } else {
                        Variable.udpPackage.addtional[1] = 1;
                    }
                    Variable.udpSocket.Send();
                    Function.Delay(200, false);
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only type-0 rows send a request, each followed by a 500 ms wait. The reply marks every
        /// other row's delay "N/A".
        /// </summary>
        private void ReadDryContactDelay() {
            if (Variable.subnetID != 0 && Variable.deviceID != 0) {
                Cursor = Cursors.WaitCursor;
                foreach (DataGridViewRow contactRow in dgvDryContactInformation.Rows) {
                    contactRow.Cells["colDelay"].Value = "";
                }
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 53784;
                Variable.udpPackage.addtional = new byte[2];
                foreach (DataGridViewRow contactRow in dgvDryContactInformation.Rows) {
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(contactRow.Cells["colNO"].Value.ToString()) - 1);
                    if (int.Parse(contactRow.Cells["colType_Value"].Value.ToString()) == 0) {
                        if (contactRow.Cells["colStatus"].Value.ToString() == "OFF") {
                            Variable.udpPackage.addtional[1] = 0;
                        } else {
                            Variable.udpPackage.addtional[1] = 1;
                        }
                        Variable.udpSocket.Send();
                        Function.Delay(500, false);
                    }
                }
                Cursor = Cursors.Default;
            }
        }

        private void tsmRefresh_EnableDryContact_Click(object sender, EventArgs e) {
            ReadDryContactStatus();
        }

        private void tsmRefresh_DryContact_Mode_Click(object sender, EventArgs e) {
            ReadDryContactMode();
        }

        private void tsmRefresh_DryContact_Remark_Click(object sender, EventArgs e) {
            ReadDryContactRemark();
        }

        private void tsmRefresh_DryContact_Delay_Click(object sender, EventArgs e) {
            ReadDryContactDelay();
        }

        private void tsmRefresh_CommandsOfCurrentDryContact_Click(object sender, EventArgs e) {
            ReadCommandsOfCurrentDryContact();
        }

        private void tsmRefresh_All_DryContact_Click(object sender, EventArgs e) {
            if (Variable.subnetID != 0 && Variable.deviceID != 0) {
                ReadAll();
            }
        }

        /// <summary>
        /// The order matters: the type read rebuilds the rows, and the mode, remark, delay and
        /// command reads then walk those rows and their colNO values.
        /// </summary>
        private void ReadAll() {
            ReadDryContactStatus();
            ReadDryContactType();
            ReadDryContactMode();
            ReadDryContactRemark();
            ReadDryContactDelay();
            ReadCommandsOfCurrentDryContact();
        }

        private void dgvDryContactInformation_SelectionChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Clicking a contact reloads its command list unless a type scan is refilling the grid.
        /// </summary>
        private void dgvDryContactInformation_Click(object sender, EventArgs e) {
            if (!isScan) {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// Needs a current contact row with a type. It then requests the commands in the From–To
        /// range one by one, with bytes for the contact, the status (0 only for a mechanical
        /// switch's OFF row) and the 0-based command number.
        /// </summary>
        private void ReadCommandsOfCurrentDryContact() {
            if (dgvDryContactInformation.CurrentRow != null && dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value != null) {
                int type = int.Parse(dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value.ToString());
                byte contactNO = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                int commandFrom = -1;
                int commandTo = -1;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 53788;
                Variable.udpPackage.addtional = new byte[3];
                Variable.udpPackage.addtional[0] = contactNO;
                Variable.udpPackage.addtional[1] = 1;
                switch (type) {
                // Mechanical and combination types (0, 4–6) allow a range, and a "To" of 1 is
                // widened to 3. Types 1–3 are fixed to command 1. Type 255 only clears the list.
                case 0:
                    if (dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF") {
                        Variable.udpPackage.addtional[1] = 0;
                    }
                    if (txtCommand_To.Text == "1") {
                        txtCommand_To.Text = "3";
                    }
                    txtCommand_From.Enabled = true;
                    txtCommand_To.Enabled = true;
                    break;
                case 1:
                case 2:
                case 3:
                    txtCommand_From.Text = "1";
                    txtCommand_To.Text = "1";
                    txtCommand_From.Enabled = false;
                    txtCommand_To.Enabled = false;
                    break;
                case 4:
                case 5:
                case 6:
                    if (txtCommand_To.Text == "1") {
                        txtCommand_To.Text = "3";
                    }
                    txtCommand_From.Enabled = true;
                    txtCommand_To.Enabled = true;
                    break;
                case 255:
                    dgvCommandsOfCurrentDryContact.Rows.Clear();
                    return;
                }
                // Empty boxes fall back to 1, and a "From" above "To" resets both to 1. For
                // example, "5" to "2" becomes a request for command 1 only.
                if (txtCommand_From.Text == "") {
                    txtCommand_From.Text = "1";
                }
                if (txtCommand_To.Text == "") {
                    txtCommand_To.Text = "1";
                }
                if (int.Parse(txtCommand_From.Text) > int.Parse(txtCommand_To.Text)) {
                    txtCommand_From.Text = "1";
                    txtCommand_To.Text = "1";
                }
                commandFrom = int.Parse(txtCommand_From.Text);
                commandTo = int.Parse(txtCommand_To.Text);
                dgvCommandsOfCurrentDryContact.Rows.Clear();
                Cursor = Cursors.WaitCursor;
                // One request per command with 500 ms between them. For example, 1 to 3 sends
                // command indexes 0, 1 and 2, and each 53789 reply appends a row.
                for (int commandNO = commandFrom; commandNO <= commandTo; commandNO++) {
                    Variable.udpPackage.addtional[2] = (byte)(commandNO - 1);
                    Variable.udpSocket.Send();
                    Function.Delay(500, false);
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs the same command read as a grid click, with the same isScan guard.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e) {
            if (!isScan) {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// The check box acts as a button: it turns red while the modal type editor is open, then
        /// unchecks itself. A full ReadAll follows because a type change can turn one row into two,
        /// or two into one.
        /// </summary>
        private void chkType_Click(object sender, EventArgs e) {
            if (dgvDryContactInformation.Rows.Count > 0) {
                chkType.ForeColor = Color.Red;
                frmModify_Type modifyForm = new frmModify_Type(dgvDryContactInformation);
                modifyForm.ShowDialog();
                chkType.CheckState = CheckState.Unchecked;
                chkType.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ReadAll();
            } else {
                chkType.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// After the mode editor closes, only the modes are read again, since the row layout is
        /// unchanged.
        /// </summary>
        private void chkMode_Click(object sender, EventArgs e) {
            if (dgvDryContactInformation.Rows.Count > 0) {
                chkMode.ForeColor = Color.Red;
                frmModify_Mode modifyForm = new frmModify_Mode(dgvDryContactInformation);
                modifyForm.ShowDialog();
                chkMode.CheckState = CheckState.Unchecked;
                chkMode.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ReadDryContactMode();
            } else {
                chkMode.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// After the remark editor closes, only the remarks are read again.
        /// </summary>
        private void chkRemark_Click(object sender, EventArgs e) {
            if (dgvDryContactInformation.Rows.Count > 0) {
                chkRemark.ForeColor = Color.Red;
                frmModify_Remark modifyForm = new frmModify_Remark(dgvDryContactInformation);
                modifyForm.ShowDialog();
                chkRemark.CheckState = CheckState.Unchecked;
                chkRemark.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ReadDryContactRemark();
            } else {
                chkRemark.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// After the delay editor closes, only the delays are read again.
        /// </summary>
        private void chkDelay_Click(object sender, EventArgs e) {
            if (dgvDryContactInformation.Rows.Count > 0) {
                chkDelay.ForeColor = Color.Red;
                frmModify_Delay modifyForm = new frmModify_Delay(dgvDryContactInformation);
                modifyForm.ShowDialog();
                chkDelay.CheckState = CheckState.Unchecked;
                chkDelay.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ReadDryContactDelay();
            } else {
                chkDelay.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Opens the command editor for the contact and ON/OFF status of the current contact row,
        /// then reloads that contact's commands so the grid shows what was saved.
        /// </summary>
        private void dgvCommandsOfCurrentDryContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex != -1 && dgvCommandsOfCurrentDryContact.Rows.Count > 0) {
                byte contactNO = (byte)(byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1);
                byte status = (byte)(dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1);
                frmSWave_Commands_Settings settingsForm = new frmSWave_Commands_Settings(dgvCommandsOfCurrentDryContact, contactNO, status);
                settingsForm.ShowDialog();
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// Per-scene state kept boxed in each scene row's Tag. The running time is split into two
        /// bytes (seconds = high × 256 + low), and the relay states are kept as 0 or 100. The
        /// remark and running time hold the last values the device confirmed, which Cancel
        /// restores.
        /// </summary>
        public struct SceneInfo {
            public byte sceneNO;
            public string remark;
            public byte runningTime_High;
            public byte runningTime_Low;
            public byte intensity;
            public byte onoffStatus1;
            public byte onoffStatus2;
        }
    }
}
