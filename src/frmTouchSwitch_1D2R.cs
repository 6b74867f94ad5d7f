/*
 * Drives a configuration form for a device with one dimmer, two relays, scenes and four dry
 * contacts. Each read or save fills subnet, device, operation code and payload on the one shared
 * Variable.udpPackage and calls Variable.udpSocket.Send, usually followed by Function.Delay.
 * Controls change only when _OnDataArrival receives a packet, so one helper's request and the
 * branch that displays the result are linked only by the operation code. Scene rows carry a boxed
 * SceneInfo in their Tag and a status value of 0, 1 or 2 (normal, modified, failed); isRead and
 * modify decide which grid and control handlers react. Dry contact rows are rebuilt from the type
 * read and numbered from 1 by the row counter, and every later dry contact read walks those rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Products
{
    public partial class frmTouchSwitch_1D2R : BaseForm_General
    {
        #region 自定义结构
        /// <summary>
        /// Holds the values for one scene row, kept in that row's Tag; Cancel restores the grid
        /// from it. Because it is a struct, (SceneInfo)row.Tag yields a copy, so every handler that
        /// edits it must assign the copy back to Tag or the change is lost.
        /// </summary>
        public struct SceneInfo
        {
            public byte sceneNO;
            /// <summary>
            /// Remark as last confirmed; the 0xF027 branch copies the edited grid text here, and
            /// Cancel writes this back into the grid.
            /// </summary>
            public string remark;
            /// <summary>
            /// Running time in seconds, split as high*256+low; 300 seconds is stored as 1 and 44
            /// and shown as 05:00.
            /// </summary>
            public byte runningTime_High;
            public byte runningTime_Low;
            /// <summary>
            /// Dimmer intensity, kept in step with nudScene_Dimmer_Intensity while this row is
            /// current.
            /// </summary>
            public byte intensity;
            /// <summary>
            /// 0 means OFF and 100 means ON, the combo index times 100 used when saving; Cancel
            /// turns it back into an index by dividing by 100.
            /// </summary>
            public byte onoffStatus1;
            public byte onoffStatus2;
        }
        #endregion

        #region Field
        /// <summary>
        /// True only while ReadScene clears and requests rows; SelectionChanged, CellValueChanged,
        /// the intensity box and both relay combos ignore events while it is set, so filling the
        /// grid neither marks rows modified nor rewrites Tags.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Edit mode of the scene grid: empty, "Scene Remark" or "Scene Running Time". It decides
        /// what btnSave_Scene_Modification sends and whether a click on the running-time column
        /// opens the picker.
        /// </summary>
        private string modify = string.Empty;
        /// <summary>
        /// Scratch copy used by every handler that reads or rewrites a row Tag; it carries no
        /// meaning from one call to the next.
        /// </summary>
        private SceneInfo sceneInfo = new SceneInfo();
        /// <summary>
        /// One picker reused for every running-time cell; CellClick lays it over the clicked cell
        /// and CellLeave hides it.
        /// </summary>
        private DateTimePicker date = new DateTimePicker();
        /// <summary>
        /// Row whose scene was last sent with 0x0008; the 0x0009 branch of _OnDataArrival marks
        /// this row normal or failed, and does nothing while it is null.
        /// </summary>
        private DataGridViewRow dgvr_Saved = null;
        /// <summary>
        /// Running-time bytes last sent for dgvr_Saved; the 0x0009 branch copies them into that
        /// row's Tag when the packet's first byte is 248.
        /// </summary>
        private byte running_High_Saved = 0;
        private byte running_Low_Saved = 0;
        /// <summary>
        /// Next dry contact number GetDryContactType gives a row; ReadDryContactType resets it to
        /// 1, so numbers are 1-based and subtracting 1 gives the index sent to the device.
        /// </summary>
        private int row = 0;
        /// <summary>
        /// Set while ReadDryContactType rebuilds the contact grid, so grid clicks and Confirm do
        /// not start command reads in the middle of it.
        /// </summary>
        private bool isScan = false;
        #endregion

        /// <summary>
        /// Wires every handler after InitializeComponent has created the controls. Both
        /// switching-on Save buttons share one handler, as do both protection buttons and the three
        /// scene channel Save buttons, because each of those handlers sends the values of all its
        /// channels in one packet.
        /// </summary>
        public frmTouchSwitch_1D2R()
        {
            InitializeComponent();

            #region Channel
            this.Load += new EventHandler(frmTouchSwitch_1D2R_Load);

            #region Refresh
            tsmRefresh_Dimmer_LowerLimit.Click += new EventHandler(tsmRefresh_Dimmer_LowerLimit_Click);
            tsmRefresh_Dimmer_HigherLimit.Click += new EventHandler(tsmRefresh_Dimmer_HigherLimit_Click);
            tsmRefresh_Dimmer_Remark.Click += new EventHandler(tsmRefresh_Dimmer_Remark_Click);
            tsmRefresh_Dimmer.Click += new EventHandler(tsmRefresh_Dimmer_Click);
            tsmRefresh_Relay_SwitchingOn.Click += new EventHandler(tsmRefresh_Relay_SwitchingOn_Click);
            tsmRefresh_Relay_Protection.Click += new EventHandler(tsmRefresh_Relay_Protection_Click);
            tsmRefresh_Relay_Remark.Click += new EventHandler(tsmRefresh_Relay_Remark_Click);
            tsmRefresh_Relay.Click += new EventHandler(tsmRefresh_Relay_Click);
            tsmRefresh_All.Click += new EventHandler(tsmRefresh_All_Click);
            #endregion

            #region Save
            btnSave_LowerLimit_HigherLimit.Click += new EventHandler(btnSave_LowerLimit_HigherLimit_Click);
            btnSave_Remark_Dimmer.Click += new EventHandler(btnSave_Remark_Dimmer_Click);
            btnSave_SwitchingOn_1.Click += new EventHandler(btnSave_SwitchingOn_Click);
            btnSave_Protection_1.Click += new EventHandler(btnSave_Protection_Click);
            btnSave_Remark_Relay_1.Click += new EventHandler(btnSave_Remark_Relay_1_Click);
            btnSave_SwitchingOn_2.Click += new EventHandler(btnSave_SwitchingOn_Click);
            btnSave_Protection_2.Click += new EventHandler(btnSave_Protection_Click);
            btnSave_Remark_Relay_2.Click += new EventHandler(btnSave_Remark_Relay_2_Click);
            #endregion
            #endregion

            #region Scene

            dgvScene.SelectionChanged += new EventHandler(dgvScene_SelectionChanged);

            #region Read
            btnRead_Scene.Click += new EventHandler(btnRead_Scene_Click);
            #endregion

            #region Resume
            cboScene_Resume.SelectedIndexChanged += new EventHandler(cboScene_Resume_SelectedIndexChanged);
            btnSave_Scene_Resume.Click += new EventHandler(btnSave_Scene_Resume_Click);
            #endregion

            #region ChannelModification
            btnSave_Scene_Dimmer_Intensity.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            btnSave_Scene_Relay_ONOFFStatus_1.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            btnSave_Scene_Relay_ONOFFStatus_2.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            nudScene_Dimmer_Intensity.ValueChanged += new EventHandler(nudScene_Dimmer_Intensity_ValueChanged);
            hsbScene_Dimmer_Intensity.ValueChanged += new EventHandler(hsbScene_Dimmer_Intensity_ValueChanged);
            #endregion

            #region SceneModification
            btnModify_Scene_Remark.Click += new EventHandler(btnModify_Scene_Remark_Click);
            btnModify_Scene_RunningTime.Click += new EventHandler(btnModify_Scene_RunningTime_Click);
            btnSave_Scene_Modification.Click += new EventHandler(btnSave_Scene_Modification_Click);
            btnCancel_Scene_Modification.Click += new EventHandler(btnCancel_Scene_Modification_Click);
            #endregion

            #endregion

            #region DryContact
            // Both command range boxes take keystrokes through Function.OnlyInputFigure;
            // ReadCommandsOfCurrentDryContact still turns empty text into 1 before parsing.
            txtCommand_From.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            txtCommand_To.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);

            #region DryContact
            btnSave_EnableDryContact.Click += new EventHandler(btnSave_EnableDryContact_Click);
            #endregion

            #region Refresh
            tsmRefresh_EnableDryContact.Click += new EventHandler(tsmRefresh_EnableDryContact_Click);
            tsmRefresh_DryContact_Mode.Click += new EventHandler(tsmRefresh_DryContact_Mode_Click);
            tsmRefresh_DryContact_Remark.Click += new EventHandler(tsmRefresh_DryContact_Remark_Click);
            tsmRefresh_DryContact_Delay.Click += new EventHandler(tsmRefresh_DryContact_Delay_Click);
            tsmRefresh_CommandsOfCurrentDryContact.Click += new EventHandler(tsmRefresh_CommandsOfCurrentDryContact_Click);
            tsmRefresh_All_DryContact.Click += new EventHandler(tsmRefresh_All_DryContact_Click);
            #endregion

            #region DryContactInformation
            dgvDryContactInformation.SelectionChanged += new EventHandler(dgvDryContactInformation_SelectionChanged);
            // A click on the contact grid reads that contact's commands; the SelectionChanged
            // handler is empty, so moving the selection by keyboard starts no read.
            dgvDryContactInformation.Click += new EventHandler(dgvDryContactInformation_Click);

            #region Modification
            btnConfirm.Click += new EventHandler(btnConfirm_Click);
            chkType.Click += new EventHandler(chkType_Click);
            chkMode.Click += new EventHandler(chkMode_Click);
            chkRemark.Click += new EventHandler(chkRemark_Click);
            chkDelay.Click += new EventHandler(chkDelay_Click);
            #endregion
            #endregion

            #region Command
            dgvCommandsOfCurrentDryContact.CellDoubleClick += new DataGridViewCellEventHandler(dgvCommandsOfCurrentDryContact_CellDoubleClick);
            #endregion
            #endregion

            #region Event
            // CellValueChanged is what marks a row as modified, so any code that writes the remark
            // or running-time cell must run with isRead set or reset the status value afterwards.
            dgvScene.CellValueChanged += new DataGridViewCellEventHandler(dgvScene_CellValueChanged);
            dgvScene.CellClick += new DataGridViewCellEventHandler(dgvScene_CellClick);
            dgvScene.CellLeave += new DataGridViewCellEventHandler(dgvScene_CellLeave);
            cboScene_Relay_ONOFFStatus_1.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged);
            cboScene_Relay_ONOFFStatus_2.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_2_SelectedIndexChanged);
            #endregion
        }

        #region Form
        /// <summary>
        /// Sets the device type on the shared socket before the base setup, then fills the three
        /// combos. Item order is the encoding: index 0 of the resume combo is resume-as-before and
        /// index 1 a specified scene; index 0 of each relay combo is OFF and index 1 ON, which the
        /// save code multiplies by 100.
        /// </summary>
        private void frmTouchSwitch_1D2R_Load(object sender, EventArgs e)
        {
            Variable.udpSocket.deviceType = 0x0804;

            base.BaseInit();
            base.InitDeviceList();

            cboScene_Resume.Items.Add("Resume the same scene as before power off");
            cboScene_Resume.Items.Add("Specify Scene NO.");

            cboScene_Relay_ONOFFStatus_1.Items.Add("OFF");
            cboScene_Relay_ONOFFStatus_1.Items.Add("ON");

            cboScene_Relay_ONOFFStatus_2.Items.Add("OFF");
            cboScene_Relay_ONOFFStatus_2.Items.Add("ON");
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            // The base class sees every packet first; the switch below only adds this form's
            // handling.
            base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);

            // Clamps the declared length to the real array so the checks in each branch are true
            // bounds: a declared length of 10 with a 4-byte array gives 4, and a null array gives
            // 0.
            lenOfAddtional = (addtional == null) ? 0 : Math.Min(lenOfAddtional, addtional.Length);

            // Built fresh per packet and filled only by the branches that decode text or a time.
            string remark = string.Empty;
            string delay = string.Empty;

            switch (operateCode)
            {
                #region Channel
                // Byte 0 picks the limit, 0 for lower and anything else for higher, and byte 1 is
                // the value. 255 is replaced by the end of the boxes' default 0..100 range, 0 for
                // lower and 100 for higher.
                case 0xF017:
                    if (lenOfAddtional < 2)
                    {
                        break;
                    }
                    if (addtional[0] == 0)
                    {
                        nudLowerLimit.Value = (addtional[1] != 255) ? addtional[1] : 0;
                    }
                    else
                    {
                        nudHigherLimit.Value = (addtional[1] != 255) ? addtional[1] : 100;
                    }
                    break;

                // Byte 0 selects the channel (1 dimmer, 2 relay 1, 3 relay 2); each later byte is
                // one ASCII character, 255 bytes skipped, and the space padding written by the
                // remark Save buttons is trimmed off. The text goes both to the Channel tab box
                // and to the read-only copy on the Scene tab; other channel numbers are ignored.
                case 0xF00F:
                    if (lenOfAddtional < 1)
                    {
                        break;
                    }
                    // Starts at byte 1 because byte 0 is the channel selector.
                    for (int i = 1; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 255)
                        {
                            remark += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                        }
                    }
                    remark = remark.Trim();

                    switch (addtional[0])
                    {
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

                // Only a first byte of 1 shows the message here, while the three codes below test
                // for 248; other values show nothing.
                case 0xF019:
                    if (lenOfAddtional >= 1 && addtional[0] == 1)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;

                case 0xF011:
                case 0xF050:
                case 0xF042:
                    if (lenOfAddtional >= 1 && addtional[0] == 248)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;

                // Each byte is one relay's switching-on delay in tenths, so 37 shows as 3.7. This
                // mirrors btnSave_SwitchingOn_Click, which sends Value*10; the box maximum 25.0
                // travels as 250.
                case 0xF04E:
                    if (lenOfAddtional < 2)
                    {
                        break;
                    }
                    nudSwitchingOn_1.Value = (decimal)(addtional[0] / 10d);
                    nudSwitchingOn_2.Value = (decimal)(addtional[1] / 10d);
                    break;

                // Whole values per relay, which must lie in 0..60 to fit the boxes; the same
                // two-byte layout btnSave_Protection_Click sends.
                case 0xF040:
                    if (lenOfAddtional < 2)
                    {
                        break;
                    }
                    nudProtection_1.Value = addtional[0];
                    nudProtection_2.Value = addtional[1];
                    break;
                #endregion

                #region Scene
                // 255 selects index 0 and any other value index 1. The Items.Count check skips
                // packets that arrive before Load has added the items, since setting SelectedIndex
                // on an empty combo throws; moving to index 1 also raises
                // cboScene_Resume_SelectedIndexChanged, which sends 0xF055.
                case 0xF052:
                    if (lenOfAddtional >= 1 && cboScene_Resume.Items.Count > 0)
                    {
                        cboScene_Resume.SelectedIndex = (addtional[0] == 255) ? 0 : 1;
                    }
                    break;

                // The number goes into the box as is; txtSceneNO is only editable while index 1 is
                // selected.
                case 0xF056:
                    if (lenOfAddtional < 1)
                    {
                        break;
                    }
                    txtSceneNO.Text = addtional[0].ToString();
                    break;

                // The message here shows only while index 0 is selected; with index 1
                // btnSave_Scene_Resume_Click sends a second packet, 0xF057, and the 0xF058 branch
                // is the one that can show the message.
                case 0xF054:
                    if (lenOfAddtional >= 1 && addtional[0] == 248 && cboScene_Resume.SelectedIndex == 0)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;

                case 0xF058:
                    if (lenOfAddtional >= 1 && addtional[0] == 248)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;

                // Adds one scene row: byte 1 is the scene number and bytes from 2 on the remark,
                // decoded as in 0xF00F. The row starts with an empty running time, normal status
                // and a Tag whose time, intensity and relay fields stay 0 until a 0x0001 packet
                // for the same scene fills them.
                case 0xF025:
                    if (lenOfAddtional < 2)
                    {
                        break;
                    }
                    for (int i = 2; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 255)
                        {
                            remark += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                        }
                    }
                    remark = remark.Trim();

                    // Writing the remark and running-time cells raises CellValueChanged, which
                    // would mark the row modified if isRead were clear; the status cells are
                    // written afterwards, so the row ends normal with status value 0 either way.
                    dgvScene.Rows.Add(1);
                    DataGridViewRow newRow = dgvScene.Rows[dgvScene.Rows.Count - 1];
                    // Stored as a boxed byte, which is why later code unboxes it with (byte).
                    newRow.Cells["colScene_NO"].Value = addtional[1];
                    newRow.Cells["colScene_Remark"].Value = remark;
                    newRow.Cells["colScene_RunningTime"].Value = "";
                    newRow.Cells["colScene_Status"].Value = picNormal.Image;
                    newRow.Cells["colScene_StatusValue"].Value = 0;

                    sceneInfo.sceneNO = addtional[1];
                    sceneInfo.remark = remark;
                    sceneInfo.runningTime_High = 0;
                    sceneInfo.runningTime_Low = 0;
                    sceneInfo.intensity = 0;
                    sceneInfo.onoffStatus1 = 0;
                    sceneInfo.onoffStatus2 = 0;

                    newRow.Tag = sceneInfo;
                    // Selecting the new row raises SelectionChanged, which stays inert while
                    // ReadScene holds isRead.
                    newRow.Selected = true;
                    break;

                // Updates the first row whose scene number equals byte 1: bytes 2 and 3 are the
                // running time in seconds, byte 4 the intensity, bytes 5 and 6 the relay states. A
                // packet whose scene has no row changes nothing.
                case 0x0001:
                    if (lenOfAddtional < 7)
                    {
                        break;
                    }
                    foreach (DataGridViewRow dgvr in dgvScene.Rows)
                    {
                        // Rows are matched by scene number, not position; the (byte) unbox matches
                        // how the 0xF025 branch stored it.
                        if ((byte)dgvr.Cells["colScene_NO"].Value == addtional[1])
                        {
                            // Bytes 1 and 44 give 300 seconds, shown as 05:00; 90 seconds shows as
                            // 01:30.
                            int runningTime = addtional[2] * 256 + addtional[3];
                            dgvr.Cells["colScene_RunningTime"].Value = (runningTime / 60).ToString("00") + ":" + (runningTime % 60).ToString("00");

                            // The intensity box and relay combos take the packet's values
                            // whichever row is selected.
                            nudScene_Dimmer_Intensity.Value = addtional[4];

                            if (cboScene_Relay_ONOFFStatus_1.Items.Count > 0)
                            {
                                cboScene_Relay_ONOFFStatus_1.SelectedIndex = (addtional[5] == 0) ? 0 : 1;
                            }

                            if (cboScene_Relay_ONOFFStatus_2.Items.Count > 0)
                            {
                                cboScene_Relay_ONOFFStatus_2.SelectedIndex = (addtional[6] == 0) ? 0 : 1;
                            }

                            // The Tag is copied out, updated and stored back because SceneInfo is
                            // a value type.
                            sceneInfo = (SceneInfo)dgvr.Tag;
                            sceneInfo.runningTime_High = addtional[2];
                            sceneInfo.runningTime_Low = addtional[3];
                            sceneInfo.intensity = addtional[4];
                            // Any nonzero relay byte is stored as 100, the same ON value the
                            // combos produce.
                            sceneInfo.onoffStatus1 = (byte)((addtional[5] == 0) ? 0 : 100);
                            sceneInfo.onoffStatus2 = (byte)((addtional[6] == 0) ? 0 : 100);
                            dgvr.Tag = sceneInfo;
                            break;
                        }
                    }
                    break;

                // Result for the row last saved with 0x0008. 248 moves the sent running-time bytes
                // into the row's Tag and restores the normal icon; any other first byte shows the
                // error icon and sets status value 2, which keeps the row in the next modification
                // save because that save sends every row above 0.
                case 0x0009:
                    if (dgvr_Saved != null && lenOfAddtional >= 1)
                    {
                        if (addtional[0] == 248)
                        {
                            sceneInfo = (SceneInfo)dgvr_Saved.Tag;
                            sceneInfo.runningTime_High = running_High_Saved;
                            sceneInfo.runningTime_Low = running_Low_Saved;
                            dgvr_Saved.Tag = sceneInfo;

                            dgvr_Saved.Cells["colScene_Status"].Value = picNormal.Image;
                            dgvr_Saved.Cells["colScene_StatusValue"].Value = 0;
                        }
                        else
                        {
                            dgvr_Saved.Cells["colScene_Status"].Value = picError.Image;
                            dgvr_Saved.Cells["colScene_StatusValue"].Value = 2;
                        }
                    }
                    break;

                // Byte 1 names the scene; that row's current grid text, edited or not, becomes its
                // stored remark and its status returns to normal, so Cancel will now restore this
                // text. The first byte is not examined.
                case 0xF027:
                    if (lenOfAddtional < 2)
                    {
                        break;
                    }
                    foreach (DataGridViewRow dgvr in dgvScene.Rows)
                    {
                        if ((byte)dgvr.Cells["colScene_NO"].Value == addtional[1])
                        {
                            sceneInfo = (SceneInfo)dgvr.Tag;
                            sceneInfo.remark = dgvr.Cells["colScene_Remark"].Value.ToString();
                            dgvr.Cells["colScene_Status"].Value = picNormal.Image;
                            dgvr.Cells["colScene_StatusValue"].Value = 0;
                            dgvr.Tag = sceneInfo;
                            break;
                        }
                    }
                    break;
                #endregion

                #region DryContact
                // One byte per contact in box order; 1 checks the box and any other value clears
                // it.
                case 0x0129:
                    if (lenOfAddtional < 4)
                    {
                        break;
                    }
                    chkEnableDryContact1.Checked = addtional[0] == 1;
                    chkEnableDryContact2.Checked = addtional[1] == 1;
                    chkEnableDryContact3.Checked = addtional[2] == 1;
                    chkEnableDryContact4.Checked = addtional[3] == 1;
                    break;

                // A first byte of 248 shows a success message, any other a failure warning.
                case 0x012B:
                    if (lenOfAddtional < 1)
                    {
                        break;
                    }
                    if (addtional[0] == 248)
                    {
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // With 248 first, each other byte becomes one contact through GetDryContactType,
                // in order, numbered by the row counter that ReadDryContactType reset to 1.
                case 0xD206:
                    if (lenOfAddtional < 1)
                    {
                        break;
                    }
                    if (addtional[0] == 248)
                    {
                        foreach (byte type in addtional)
                        {
                            if (type != 248)
                            {
                                GetDryContactType(type);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Type failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Byte i holds the mode of contact i counting from 1 and goes to every row with
                // that number, so both rows of a type 0 contact get it. Type 0 rows show N/A; for
                // other types 0 shows On/Off Mode and any other value Dimming Mode.
                case 0xD231:
                    if (lenOfAddtional < 1)
                    {
                        break;
                    }
                    if (addtional[0] == 248)
                    {
                        for (int i = 1; i < lenOfAddtional; i++)
                        {
                            foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                            {
                                if (int.Parse(dgvr.Cells["colNO"].Value.ToString()) == i)
                                {
                                    dgvr.Cells["colMode_Value"].Value = addtional[i];

                                    if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0)
                                    {
                                        dgvr.Cells["colMode"].Value = "N/A";
                                    }
                                    else if (addtional[i] == 0)
                                    {
                                        dgvr.Cells["colMode"].Value = "On/Off Mode";
                                    }
                                    else
                                    {
                                        dgvr.Cells["colMode"].Value = "Dimming Mode";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Mode failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Byte 1 is the contact index counted from 0, byte 2 selects the OFF row with 0 or
                // the other row with 1, and the text starts at byte 3. Rows with status N/A count
                // as 1, as in ReadDryContactRemark, so contact 2 of type 1 is matched by bytes 1
                // and 1.
                case 0xD211:
                    if (lenOfAddtional < 1)
                    {
                        break;
                    }
                    if (addtional[0] == 248)
                    {
                        if (lenOfAddtional < 3)
                        {
                            break;
                        }
                        for (int i = 3; i < lenOfAddtional; i++)
                        {
                            if (addtional[i] != 255)
                            {
                                remark += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                            }
                        }
                        remark = remark.Trim();

                        foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                        {
                            // colNO is 1-based, so the 0-based byte 1 is increased by 1 for the
                            // comparison.
                            if (byte.Parse(dgvr.Cells["colNO"].Value.ToString()) == addtional[1] + 1)
                            {
                                if ((dgvr.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1) == addtional[2])
                                {
                                    dgvr.Cells["colRemark"].Value = remark;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Remark failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Bytes 3 and 4 are the delay in seconds, shown as minutes:seconds without
                // padding: 75 becomes 1:15 and 600 becomes 10:0. Only the type 0 row with matching
                // number and status takes it, and every row of another type is set to N/A on each
                // of these packets.
                case 0xD219:
                    if (lenOfAddtional < 1)
                    {
                        break;
                    }
                    if (addtional[0] == 248)
                    {
                        if (lenOfAddtional < 5)
                        {
                            break;
                        }
                        delay = ((addtional[3] * 256 + addtional[4]) / 60).ToString() + ":" + ((addtional[3] * 256 + addtional[4]) % 60).ToString();

                        foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                        {
                            if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0)
                            {
                                if (int.Parse(dgvr.Cells["colNO"].Value.ToString()) == addtional[1] + 1 && (dgvr.Cells["colStatus"].Value.ToString() == "ON" ? 1 : 0) == addtional[2])
                                {
                                    dgvr.Cells["colDelay"].Value = delay;
                                }
                            }
                            else
                            {
                                dgvr.Cells["colDelay"].Value = "N/A";
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Delay failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Appends one command row. Byte 3 is the command index from 0, shown plus 1; byte
                // 4 the command type with 255 read as 3; bytes 5 and 6 subnet and device with 255
                // shown as 0; bytes 7 and 8 parameters 1 and 2; bytes 9 and 10 the high and low
                // byte of parameter 3.
                case 0xD21D:
                    if (lenOfAddtional < 1)
                    {
                        break;
                    }
                    if (addtional[0] == 248)
                    {
                        if (lenOfAddtional < 11)
                        {
                            break;
                        }
                        string type = string.Empty;
                        string parameter1 = string.Empty;
                        string parameter2 = string.Empty;
                        string parameter3 = string.Empty;

                        // Decodes to display text before the row is added; the hidden ID columns
                        // below keep the raw bytes beside that text.
                        GetAddtionalDescription(addtional[4], addtional[7], addtional[8], addtional[9], addtional[10], out type, out parameter1, out parameter2, out parameter3);

                        dgvCommandsOfCurrentDryContact.Rows.Add(1);
                        DataGridViewRow commandRow = dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1];
                        commandRow.Cells["colCommand_NO"].Value = (addtional[3] + 1).ToString();
                        commandRow.Cells["colCommand_SubnetID"].Value = ((addtional[5] != 255) ? addtional[5] : 0).ToString();
                        commandRow.Cells["colCommand_DeviceID"].Value = ((addtional[6] != 255) ? addtional[6] : 0).ToString();
                        commandRow.Cells["colCommand_TypeID"].Value = ((addtional[4] != 255) ? addtional[4] : 3).ToString();
                        commandRow.Cells["colCommand_Type"].Value = type;
                        commandRow.Cells["colCommand_Parameter1ID"].Value = addtional[7].ToString();
                        commandRow.Cells["colCommand_Parameter1"].Value = parameter1;
                        commandRow.Cells["colCommand_Parameter2ID"].Value = addtional[8].ToString();
                        commandRow.Cells["colCommand_Parameter2"].Value = parameter2;
                        commandRow.Cells["colCommand_Parameter3ID_High"].Value = addtional[9].ToString();
                        commandRow.Cells["colCommand_Parameter3ID_Low"].Value = addtional[10].ToString();
                        commandRow.Cells["colCommand_Parameter3"].Value = parameter3;
                    }
                    else
                    {
                        MessageBox.Show("Read commands of current Dry Contact failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                #endregion
            }
        }

        /// <summary>
        /// 切换页面
        /// </summary>
        protected override void tbcDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The form size is set per tab before the base handler runs.
            switch (tbcDevice.SelectedTab.Name)
            {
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

            // Reads run only once subnet and device ID are nonzero. The Channel tab rereads on
            // every visit, the Scene tab only while its grid is empty, and the Dry Contact tab
            // always reloads the enable boxes but rebuilds the rest only while its information
            // grid is empty.
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                switch (tbcDevice.SelectedTab.Name)
                {
                    case "tpChannel":
                        ReadAll_Channel();
                        break;
                    case "tpScene":
                        if (dgvScene.Rows.Count == 0)
                        {
                            ReadAll_Scene();
                        }
                        break;
                    case "tpDryContact":
                        ReadDryContactStatus();
                        if (dgvDryContactInformation.Rows.Count == 0)
                        {
                            ReadAll();
                        }
                        break;
                }
            }
        }
        #endregion

        #region Private Method

        #region Channel
        /// <summary>
        ///  刷新下限
        /// </summary>
        private void ReadLowerLimit()
        {
            // Each read helper follows the same order: wait cursor, fill the shared package, Send,
            // then Function.Delay, then restore the cursor. Nothing here handles a result; the
            // 0xF017 branch of _OnDataArrival writes the limit boxes.
            this.Cursor = Cursors.WaitCursor;

            // Package组包
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF016;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 0;

            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 刷新上限
        /// </summary>
        private void ReadHigherLimit()
        {
            // Same request as ReadLowerLimit with byte 0 set to 1, which the 0xF017 branch routes
            // to nudHigherLimit.
            this.Cursor = Cursors.WaitCursor;

            // Package组包
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF016;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 1;

            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Dimmer Remark
        /// </summary>
        private void ReadRemark_Dimmer()
        {
            // Asks for channel 1; the 0xF00F branch sends channel 1 text to both dimmer remark
            // boxes.
            this.Cursor = Cursors.WaitCursor;

            // Package组包
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF00E;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 1;

            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 刷新开启延时
        /// </summary>
        private void ReadSwitchingOn()
        {
            // No payload; the 0xF04E branch fills both relays' switching-on boxes from one packet.
            this.Cursor = Cursors.WaitCursor;

            // Package组包
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF04D;
            Variable.udpPackage.addtional = null;

            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        ///  刷新保护延时
        /// </summary>
        private void ReadProtection()
        {
            // No payload; the 0xF040 branch fills both protection boxes from one packet.
            this.Cursor = Cursors.WaitCursor;

            // Package组包
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF03F;
            Variable.udpPackage.addtional = null;

            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Relay Remark
        /// </summary>
        private void ReadRemark_Relay()
        {
            // Sends two requests on one package, channel 2 and then channel 3, changing only byte
            // 0 in between.
            this.Cursor = Cursors.WaitCursor;

            // Package组包
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF00E;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 2;

            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(200);

            // Byte 0 is rewritten only after the first Send and its delay, so the first request
            // goes out with channel 2.
            Variable.udpPackage.addtional[0] = 3;

            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 刷新Dimmer
        /// </summary>
        private void ReadAll_Dimmer()
        {
            // Runs the three dimmer reads in turn, each ending with its own Function.Delay call
            // before the next overwrites the shared package.
            ReadLowerLimit();

            ReadHigherLimit();

            ReadRemark_Dimmer();
        }

        /// <summary>
        /// 刷新Relay
        /// </summary>
        private void ReadAll_Relay()
        {
            // Runs the three relay reads in turn; the remark read covers both relays.
            ReadSwitchingOn();

            ReadProtection();

            ReadRemark_Relay();
        }

        /// <summary>
        /// 刷新全部
        /// </summary>
        private void ReadAll_Channel()
        {
            // The dimmer reads followed by the relay reads in the same order as the two grouped
            // helpers; the Channel tab runs this on each visit.
            ReadLowerLimit();

            ReadHigherLimit();

            ReadRemark_Dimmer();

            ReadSwitchingOn();

            ReadProtection();

            ReadRemark_Relay();
        }

        /// <summary>
        /// The menu handlers below each map one menu item to one read helper.
        /// </summary>
        private void tsmRefresh_Dimmer_LowerLimit_Click(object sender, EventArgs e)
        {
            ReadLowerLimit();
        }

        private void tsmRefresh_Dimmer_HigherLimit_Click(object sender, EventArgs e)
        {
            ReadHigherLimit();
        }

        private void tsmRefresh_Dimmer_Remark_Click(object sender, EventArgs e)
        {
            ReadRemark_Dimmer();
        }

        private void tsmRefresh_Dimmer_Click(object sender, EventArgs e)
        {
            ReadAll_Dimmer();
        }

        private void tsmRefresh_Relay_SwitchingOn_Click(object sender, EventArgs e)
        {
            ReadSwitchingOn();
        }

        private void tsmRefresh_Relay_Protection_Click(object sender, EventArgs e)
        {
            ReadProtection();
        }

        private void tsmRefresh_Relay_Remark_Click(object sender, EventArgs e)
        {
            ReadRemark_Relay();
        }

        private void tsmRefresh_Relay_Click(object sender, EventArgs e)
        {
            ReadAll_Relay();
        }

        private void tsmRefresh_All_Click(object sender, EventArgs e)
        {
            ReadAll_Channel();
        }

        /// <summary>
        /// 保存下限和上限
        /// </summary>
        private void btnSave_LowerLimit_HigherLimit_Click(object sender, EventArgs e)
        {
            // Sends two packets on one package: byte 0 = 0 with the lower limit, then byte 0 = 1
            // with the higher one. Both boxes hold whole numbers in 0..100, so the byte casts keep
            // the values; 20 and 80 go out as [0,20] and [1,80].
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF018;
            Variable.udpPackage.addtional = new byte[2];


            Variable.udpPackage.addtional[0] = 0;
            Variable.udpPackage.addtional[1] = (byte)nudLowerLimit.Value;
            Variable.udpSocket.Send();

            Function.Delay(200);

            // Only the two payload bytes change; subnet, device and operation code stay from the
            // first packet.
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpPackage.addtional[1] = (byte)nudHigherLimit.Value;
            Variable.udpSocket.Send();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 保存Dimmer 备注
        /// </summary>
        private void btnSave_Remark_Dimmer_Click(object sender, EventArgs e)
        {
            // Builds a 21-byte payload: byte 0 selects channel 1, bytes 1 to 20 start as spaces
            // (0x20) and the trimmed ASCII text is copied over them. The box's MaxLength of 20
            // matches those 20 bytes; a 5-letter remark leaves 15 trailing spaces, which the
            // 0xF00F branch trims when reading back.
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 1;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20;
            }
            byte[] tempID = System.Text.Encoding.ASCII.GetBytes(txtRemark_Dimmer.Text.Trim());
            Array.Copy(tempID, 0, Variable.udpPackage.addtional, 1, tempID.Length);
            Variable.udpSocket.Send();
        }

        /// <summary>
        /// 保存开启延时
        /// </summary>
        private void btnSave_SwitchingOn_Click(object sender, EventArgs e)
        {
            // Sends both relays' delays in one packet, each multiplied by 10 so the one decimal
            // place survives as a whole byte: 2.5 goes out as 25 and 25.0 as 250. Both Save
            // buttons use this handler, so saving one relay also rewrites the other with whatever
            // its box shows.
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF04F;
            Variable.udpPackage.addtional = new byte[2];

            Variable.udpPackage.addtional[0] = (byte)(nudSwitchingOn_1.Value * 10);
            Variable.udpPackage.addtional[1] = (byte)(nudSwitchingOn_2.Value * 10);
            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 保存保护延时
        /// </summary>
        private void btnSave_Protection_Click(object sender, EventArgs e)
        {
            // Both relays in one packet as whole values 0..60; as with switching-on, either Save
            // button sends both.
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF041;
            Variable.udpPackage.addtional = new byte[2];

            Variable.udpPackage.addtional[0] = (byte)(nudProtection_1.Value);
            Variable.udpPackage.addtional[1] = (byte)(nudProtection_2.Value);
            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 保存Relay - 1 备注
        /// </summary>
        private void btnSave_Remark_Relay_1_Click(object sender, EventArgs e)
        {
            // Same 21-byte layout as btnSave_Remark_Dimmer_Click with channel 2 in byte 0.
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 2;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20;
            }
            byte[] tempID = System.Text.Encoding.ASCII.GetBytes(txtRemark_Relay_1.Text.Trim());
            Array.Copy(tempID, 0, Variable.udpPackage.addtional, 1, tempID.Length);
            Variable.udpSocket.Send();
        }

        /// <summary>
        /// 保存Relay - 2 备注
        /// </summary>
        private void btnSave_Remark_Relay_2_Click(object sender, EventArgs e)
        {
            // Channel 3 in byte 0; otherwise the same as the relay 1 handler.
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 3;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20;
            }
            byte[] tempID = System.Text.Encoding.ASCII.GetBytes(txtRemark_Relay_2.Text.Trim());
            Array.Copy(tempID, 0, Variable.udpPackage.addtional, 1, tempID.Length);
            Variable.udpSocket.Send();
        }
        #endregion

        #region Scene
        /// <summary>
        /// 刷新全部Scene
        /// </summary>
        private void ReadAll_Scene()
        {
            // Reads the resume setting, the scene rows in the chosen range, then the three channel
            // remarks that the Scene tab shows read-only.
            ReadScene_Resume();

            ReadScene();

            ReadRemark_Dimmer();

            ReadRemark_Relay();
        }

        /// <summary>
        /// 读取Scene Intensity ONOFFStatus Running Time 的值
        /// </summary>
        private void ReadScene()
        {
            // isRead is raised before the grid is cleared so row removal and the rows added by
            // 0xF025 packets raise no edits, and lowered only after the loop.
            isRead = true;
            dgvScene.Rows.Clear();

            // One remark request and one running-time request per scene from From to To inclusive,
            // both bounded 0..12: From 0 and To 3 sends eight packets, and From above To sends
            // none and leaves the grid empty.
            for (byte i = (byte)nudSceneNO_From.Value; i <= (byte)nudSceneNO_To.Value; i++)
            {
                ReadScene_Remark(i);
                ReadScene_RunningTime(i);
            }

            isRead = false;

            // Deselecting and reselecting row 0 forces SelectionChanged now that isRead is clear,
            // so the channel controls show row 0's Tag and are enabled or disabled for scene 0.
            if (dgvScene.Rows.Count > 0)
            {
                dgvScene.Rows[0].Selected = false;
                dgvScene.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// 读取Scene Remark 的值
        /// </summary>
        /// <param name="sceneNO">Scene NO.</param>
        private void ReadScene_Remark(byte sceneNO)
        {
            // Byte 0 is a constant 1 and byte 1 the scene. The 0xF025 branch creates the row, and
            // the 0x0001 branch only updates rows that already exist, which is why ReadScene sends
            // this before ReadScene_RunningTime for each scene.
            this.Cursor = Cursors.WaitCursor;

            // Package组包
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF024;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpPackage.addtional[1] = sceneNO;

            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(300);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 读取Scene RunningTime 的值
        /// </summary>
        /// <param name="sceneNO">Scene NO.</param>
        private void ReadScene_RunningTime(byte sceneNO)
        {
            // Same two-byte layout under code 0x0000; the 0x0001 branch fills running time,
            // intensity and relay states of the matching row. Both scene requests wait 300 rather
            // than the 200 used by the channel reads.
            this.Cursor = Cursors.WaitCursor;

            // Package组包
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0x0000;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpPackage.addtional[1] = sceneNO;

            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(300);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 刷新Scene Resume的状态
        /// </summary>
        private void ReadScene_Resume()
        {
            // No payload; the 0xF052 branch sets the resume combo from the first byte.
            this.Cursor = Cursors.WaitCursor;

            // Package组包
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF051;
            Variable.udpPackage.addtional = null;

            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 刷新Scene Resume的值
        /// </summary>
        private void ReadScene_ResumeValue()
        {
            // Called when the resume combo moves to index 1; the 0xF056 branch writes the number
            // into txtSceneNO.
            this.Cursor = Cursors.WaitCursor;

            // Package组包
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF055;
            Variable.udpPackage.addtional = null;

            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// dgvScene单元格选择事件
        /// </summary>
        private void dgvScene_SelectionChanged(object sender, EventArgs e)
        {
            // 判断是否正在操作Read
            if (!isRead)
            {
                // 单元格选择为sceneNO=0时让相关控件无效  不是就有效
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                // Scene 0 gets no channel editing: intensity box, slider, relay combos and their
                // Save buttons are disabled for it and enabled again for any other scene.
                if (sceneNO == 0)
                {
                    nudScene_Dimmer_Intensity.Enabled = false;
                    hsbScene_Dimmer_Intensity.Enabled = false;
                    btnSave_Scene_Dimmer_Intensity.Enabled = false;

                    cboScene_Relay_ONOFFStatus_1.Enabled = false;
                    btnSave_Scene_Relay_ONOFFStatus_1.Enabled = false;

                    cboScene_Relay_ONOFFStatus_2.Enabled = false;
                    btnSave_Scene_Relay_ONOFFStatus_2.Enabled = false;
                }
                else
                {
                    nudScene_Dimmer_Intensity.Enabled = true;
                    hsbScene_Dimmer_Intensity.Enabled = true;
                    btnSave_Scene_Dimmer_Intensity.Enabled = true;

                    cboScene_Relay_ONOFFStatus_1.Enabled = true;
                    btnSave_Scene_Relay_ONOFFStatus_1.Enabled = true;

                    cboScene_Relay_ONOFFStatus_2.Enabled = true;
                    btnSave_Scene_Relay_ONOFFStatus_2.Enabled = true;
                }

                // 选择的当前行
                if (dgvScene.CurrentRow != null)
                {
                    // 添加当前行的Tag进行赋值
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;

                    // 绑定成功才初始化Dimmer的值
                    nudScene_Dimmer_Intensity.Value = sceneInfo.intensity;

                    // 绑定成功才初始化Relay 1 的值
                    if (this.cboScene_Relay_ONOFFStatus_1.Items.Count > 0)
                    {
                        // Any nonzero stored state shows as ON. Setting SelectedIndex raises the
                        // combo's own handler, which writes the same value back into this row's
                        // Tag.
                        if (sceneInfo.onoffStatus1 == 0)
                        {
                            cboScene_Relay_ONOFFStatus_1.SelectedIndex = 0;
                        }
                        else
                        {
                            cboScene_Relay_ONOFFStatus_1.SelectedIndex = 1;
                        }
                    }

                    // 绑定成功才初始化Relay 2 的值
                    if (this.cboScene_Relay_ONOFFStatus_2.Items.Count > 0)
                    {
                        if (sceneInfo.onoffStatus2 == 0)
                        {
                            cboScene_Relay_ONOFFStatus_2.SelectedIndex = 0;
                        }
                        else
                        {
                            cboScene_Relay_ONOFFStatus_2.SelectedIndex = 1;
                        }
                    }
                }
            }
        }

        #region Read
        /// <summary>
        /// Rereads only the scene rows; the resume setting and remarks are read by ReadAll_Scene.
        /// </summary>
        private void btnRead_Scene_Click(object sender, EventArgs e)
        {
            ReadScene();
        }
        #endregion

        #region Resume
        /// <summary>
        /// Index 0 needs no number, so the box shows N/A, locks and takes the Info colour; index 1
        /// unlocks it and asks the device for the stored number.
        /// </summary>
        private void cboScene_Resume_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboScene_Resume.SelectedIndex == 0)
            {
                txtSceneNO.Text = "N/A";
                txtSceneNO.ReadOnly = true;
                txtSceneNO.BackColor = Color.FromKnownColor(KnownColor.Info);
            }
            else
            {
                ReadScene_ResumeValue();

                txtSceneNO.ReadOnly = false;
                txtSceneNO.BackColor = Color.FromKnownColor(KnownColor.Window);
            }
        }

        /// <summary>
        /// With index 1 the text must parse as a byte, 0..255, or the save stops before any packet
        /// is sent. Index 0 sends 255 alone; index 1 sends 1 and then a second packet with the
        /// number, so scene 5 goes out as [1] and then [5].
        /// </summary>
        private void btnSave_Scene_Resume_Click(object sender, EventArgs e)
        {
            byte resumeSceneNO = 0;
            if (cboScene_Resume.SelectedIndex == 1 && !byte.TryParse(txtSceneNO.Text.Trim(), out resumeSceneNO))
            {
                MessageBox.Show("The \"Scene NO.\" must be 0 to 255!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF053;
            Variable.udpPackage.addtional = new byte[1];

            if (cboScene_Resume.SelectedIndex == 0)
            {
                Variable.udpPackage.addtional[0] = 255;
            }
            else
            {
                Variable.udpPackage.addtional[0] = 1;
            }
            // UDP发送报文
            Variable.udpSocket.Send();

            Function.Delay(200);

            // 当选择为Specify Scene NO.时才发送NO.参数
            if (cboScene_Resume.SelectedIndex == 1)
            {
                // A fresh one-byte payload replaces the first; subnet and device ID stay from the
                // previous packet.
                Variable.udpPackage.operateCode = 0xF057;
                Variable.udpPackage.addtional = new byte[1];
                Variable.udpPackage.addtional[0] = resumeSceneNO;

                // UDP发送报文
                Variable.udpSocket.Send();

                Function.Delay(200);
            }

            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// nudDimmer数值改变事件
        /// </summary>
        private void nudScene_Dimmer_Intensity_ValueChanged(object sender, EventArgs e)
        {
            // 判断是否正在操作Read
            if (!isRead)
            {
                // hsbScene - Dimmer - Intensity 值发生变化
                hsbScene_Dimmer_Intensity.Value = (int)nudScene_Dimmer_Intensity.Value;

                // 选择的当前行
                if (dgvScene.CurrentRow != null)
                {
                    // 添加当前行的Tag进行赋值
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    // Stores the intensity in the current row's Tag, so leaving the row and coming
                    // back keeps the edit until the next read or Cancel. Setting the slider above
                    // raises its handler, which sets this box to the value it already has, so the
                    // exchange ends there.
                    sceneInfo.intensity = (byte)nudScene_Dimmer_Intensity.Value;

                    // 赋值完放回Tag
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }

        /// <summary>
        /// 保存Intensity ONOFFStatus RunningTime 的值
        /// </summary>
        private void btnSave_Scene_Intensity_ONOFFStatus_Click(object sender, EventArgs e)
        {
            // Sends one 0x0008 packet with the whole scene: a constant 1, the scene number,
            // running time high and low, intensity and both relay states as 0 or 100. The time
            // comes from the cell text, so "01:40" is 100 seconds, high 0 and low 100, and an
            // empty cell counts as 00:00; the row and time bytes are kept for the 0x0009 branch.
            if (dgvScene.CurrentRow != null)
            {
                dgvr_Saved = dgvScene.CurrentRow;
                byte subnetID = 0x01;
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                byte nudIntensity = (byte)nudScene_Dimmer_Intensity.Value;
                // SelectedIndex 1 becomes 100 and 0 stays 0.
                byte cboONOFFStatus1 = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);
                byte cboONOFFStatus2 = (byte)(cboScene_Relay_ONOFFStatus_2.SelectedIndex * 100);
                string runningTime = string.IsNullOrEmpty(Convert.ToString(dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value)) ? "00:00" : dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value.ToString();
                string[] runningTimeArr = runningTime.Split(':');
                int runningTimeArr_Int = (int.Parse(runningTimeArr[0]) * 60 + int.Parse(runningTimeArr[1]));
                byte txtRunningTime_High = (byte)(runningTimeArr_Int / 256);
                byte txtRunningTime_Low = (byte)(runningTimeArr_Int % 256);
                running_High_Saved = txtRunningTime_High;
                running_Low_Saved = txtRunningTime_Low;

                this.Cursor = Cursors.WaitCursor;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x0008;
                Variable.udpPackage.addtional = new byte[7];

                Variable.udpPackage.addtional[0] = subnetID;
                Variable.udpPackage.addtional[1] = sceneNO;
                Variable.udpPackage.addtional[2] = txtRunningTime_High;
                Variable.udpPackage.addtional[3] = txtRunningTime_Low;
                Variable.udpPackage.addtional[4] = nudIntensity;
                Variable.udpPackage.addtional[5] = cboONOFFStatus1;
                Variable.udpPackage.addtional[6] = cboONOFFStatus2;

                // UDP发送报文
                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region ChannelModification

        /// <summary>
        /// hsbScene - Dimmer - Intensity 值发生变化
        /// </summary>
        private void hsbScene_Dimmer_Intensity_ValueChanged(object sender, EventArgs e)
        {
            // The slider's Maximum is 109 with the default LargeChange of 10, so it reaches at
            // most 109 - 10 + 1 = 100, the intensity box's maximum.
            nudScene_Dimmer_Intensity.Value = hsbScene_Dimmer_Intensity.Value;
        }
        #endregion

        #region SceneModification
        /// <summary>
        /// Enters remark editing: the remark column becomes editable, Save and Cancel take the
        /// place of this button, and the running-time button is disabled until Save or Cancel.
        /// </summary>
        private void btnModify_Scene_Remark_Click(object sender, EventArgs e)
        {
            modify = "Scene Remark";

            btnModify_Scene_RunningTime.Enabled = false;
            btnModify_Scene_Remark.Visible = false;
            btnSave_Scene_Modification.Visible = true;
            btnCancel_Scene_Modification.Visible = true;
            // Cancel sits 6 pixels right of Save; with Save at x 6 and 104 wide, Cancel lands at
            // 116.
            btnSave_Scene_Modification.Left = btnModify_Scene_Remark.Left;
            btnCancel_Scene_Modification.Left = btnSave_Scene_Modification.Left + btnSave_Scene_Modification.Width + 6;

            dgvScene.Columns["colScene_Remark"].ReadOnly = false;
        }

        /// <summary>
        /// Enters running-time editing; no column becomes editable because clicks on the
        /// running-time column open the picker in dgvScene_CellClick instead.
        /// </summary>
        private void btnModify_Scene_RunningTime_Click(object sender, EventArgs e)
        {
            modify = "Scene Running Time";

            btnModify_Scene_Remark.Enabled = false;
            btnModify_Scene_RunningTime.Visible = false;
            btnSave_Scene_Modification.Visible = true;
            btnCancel_Scene_Modification.Visible = true;
            // Save takes this button's x of 226, putting Cancel at 226 + 104 + 6 = 336.
            btnSave_Scene_Modification.Left = btnModify_Scene_RunningTime.Left;
            btnCancel_Scene_Modification.Left = btnSave_Scene_Modification.Left + btnSave_Scene_Modification.Width + 6;
        }

        /// <summary>
        /// Sends only rows with status value above 0, that is modified (1) or failed (2) rows. The
        /// remark case sends one 0xF026 packet per row and then reaches the button reset after the
        /// switch, which also locks the remark column again; the running-time case does its own
        /// reset and returns, and an empty modify sends nothing.
        /// </summary>
        private void btnSave_Scene_Modification_Click(object sender, EventArgs e)
        {
            byte subnetID = 0x01;
            byte sceneNO = 0;
            switch (modify)
            {
                #region Scene Remark
                case "Scene Remark":

                    this.Cursor = Cursors.WaitCursor;

                    foreach (DataGridViewRow dgvr in dgvScene.Rows)
                    {
                        sceneNO = (byte)dgvr.Cells["colScene_NO"].Value;
                        // (int) unboxes the status value, which every branch that sets it stores
                        // as an int.
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            #region Package组包
                            // 22-byte payload: constant 1, scene number, then 20 bytes of spaces
                            // overwritten by the ASCII text; the column's MaxInputLength of 20
                            // matches those 20 bytes.
                            string remark = dgvr.Cells["colScene_Remark"].Value.ToString().Trim();
                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 0xF026;
                            Variable.udpPackage.addtional = new byte[22];
                            Variable.udpPackage.addtional[0] = subnetID;
                            Variable.udpPackage.addtional[1] = sceneNO;
                            for (int i = 2; i < 22; i++)
                            {
                                Variable.udpPackage.addtional[i] = 0x20;
                            }
                            byte[] tempRemark = System.Text.Encoding.ASCII.GetBytes(remark.Trim());
                            Array.Copy(tempRemark, 0, Variable.udpPackage.addtional, 2, tempRemark.Length);

                            Variable.udpSocket.Send();

                            Function.Delay(200);
                            #endregion
                        }
                    }

                    break;
                #endregion
                #region Scene Running Time
                case "Scene Running Time":
                    // Cleared first, so clicks on the grid during the sends no longer open the
                    // picker.
                    modify = string.Empty;

                    this.Cursor = Cursors.WaitCursor;


                    // Cleared so a 0x0009 packet only touches a row chosen in this loop.
                    dgvr_Saved = null;

                    foreach (DataGridViewRow dgvr in dgvScene.Rows)
                    {
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            // Toggling Selected raises SelectionChanged so the channel controls
                            // follow the row being sent.
                            dgvr.Selected = false;
                            dgvr.Selected = true;
                            dgvr_Saved = dgvr;
                            // Intensity and relay values come from the Tag rather than the
                            // controls, because the controls only show the current row.
                            sceneInfo = (SceneInfo)dgvr.Tag;
                            subnetID = 0x01;
                            sceneNO = sceneInfo.sceneNO;
                            byte nudIntensity = sceneInfo.intensity;
                            byte cboONOFFStatus1 = sceneInfo.onoffStatus1;
                            byte cboONOFFStatus2 = sceneInfo.onoffStatus2;
                            // Null counts as 00:00; "02:05" gives 125 seconds, high 0 and low 125.
                            string runningTime = (dgvr.Cells["colScene_RunningTime"].Value == null) ? "00:00" : dgvr.Cells["colScene_RunningTime"].Value.ToString();
                            string[] runningTimeArr = runningTime.Split(':');
                            int runningTimeArr_Int = (int.Parse(runningTimeArr[0]) * 60 + int.Parse(runningTimeArr[1]));
                            byte txtRunningTime_High = (byte)(runningTimeArr_Int / 256);
                            byte txtRunningTime_Low = (byte)(runningTimeArr_Int % 256);
                            // Overwritten for each sent row, so after the loop they hold the bytes
                            // of the last sent row, the one dgvr_Saved points to.
                            running_High_Saved = txtRunningTime_High;
                            running_Low_Saved = txtRunningTime_Low;

                            #region Package组包
                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 0x0008;
                            Variable.udpPackage.addtional = new byte[7];
                            Variable.udpPackage.addtional[0] = subnetID;
                            Variable.udpPackage.addtional[1] = sceneNO;
                            Variable.udpPackage.addtional[2] = txtRunningTime_High;
                            Variable.udpPackage.addtional[3] = txtRunningTime_Low;
                            Variable.udpPackage.addtional[4] = nudIntensity;
                            Variable.udpPackage.addtional[5] = cboONOFFStatus1;
                            Variable.udpPackage.addtional[6] = cboONOFFStatus2;

                            Variable.udpSocket.Send();

                            Function.Delay(300);
                            #endregion
                        }
                    }

                    btnModify_Scene_Remark.Enabled = true;
                    btnModify_Scene_RunningTime.Enabled = true;
                    btnModify_Scene_Remark.Visible = true;
                    btnModify_Scene_RunningTime.Visible = true;
                    btnSave_Scene_Modification.Visible = false;
                    btnCancel_Scene_Modification.Visible = false;

                    this.Cursor = Cursors.Default;

                    return;
                #endregion
                default:
                    return;
            }

            this.Cursor = Cursors.Default;

            btnModify_Scene_Remark.Enabled = true;
            btnModify_Scene_RunningTime.Enabled = true;
            btnModify_Scene_Remark.Visible = true;
            btnModify_Scene_RunningTime.Visible = true;
            btnSave_Scene_Modification.Visible = false;
            btnCancel_Scene_Modification.Visible = false;

            dgvScene.Columns["colScene_Remark"].ReadOnly = true;
        }

        /// <summary>
        /// Leaves edit mode and rebuilds every row from its Tag: remark, running time as mm:ss,
        /// normal icon and status 0. The status is reset after the remark and running-time cells
        /// because writing those cells raises CellValueChanged, which would otherwise leave the row
        /// marked modified.
        /// </summary>
        private void btnCancel_Scene_Modification_Click(object sender, EventArgs e)
        {
            modify = string.Empty;

            btnModify_Scene_Remark.Enabled = true;
            btnModify_Scene_RunningTime.Enabled = true;
            btnModify_Scene_Remark.Visible = true;
            btnModify_Scene_RunningTime.Visible = true;
            btnSave_Scene_Modification.Visible = false;
            btnCancel_Scene_Modification.Visible = false;

            dgvScene.Columns["colScene_Remark"].ReadOnly = true;

            foreach (DataGridViewRow dgvr in dgvScene.Rows)
            {
                sceneInfo = (SceneInfo)dgvr.Tag;

                dgvr.Cells["colScene_Remark"].Value = sceneInfo.remark;
                // Tag bytes 0 and 125 give 125 seconds, shown as 02:05.
                dgvr.Cells["colScene_RunningTime"].Value = ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) / 60).ToString("00") + ":" + ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) % 60).ToString("00");
                dgvr.Cells["colScene_Status"].Value = picNormal.Image;
                dgvr.Cells["colScene_StatusValue"].Value = 0;
            }

            // 选择的当前行
            if (dgvScene.CurrentRow != null)
            {
                // 添加当前行的Tag进行赋值
                sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;

                // 绑定成功才初始化Dimmer的值
                nudScene_Dimmer_Intensity.Value = sceneInfo.intensity;

                // 绑定成功才初始化Relay 1 的值
                cboScene_Relay_ONOFFStatus_1.SelectedIndex = sceneInfo.onoffStatus1 / 100;

                // 绑定成功才初始化Relay 2 的值
                cboScene_Relay_ONOFFStatus_2.SelectedIndex = sceneInfo.onoffStatus2 / 100;
            }
        }

        /// <summary>
        /// 单元格值改变触发事件
        /// </summary>
        private void dgvScene_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // 确认正在操作Read就不执行单元格值改变事件
            if (!isRead)
            {
                // Columns 1 and 2 are Remark and Running Time; outside a read, a change to either
                // shows the modify icon and sets status value 1 so the next modification save
                // includes the row. Row -1 is the header and is ignored.
                if (e.RowIndex != -1 && (e.ColumnIndex == 1 || e.ColumnIndex == 2))
                {
                    dgvScene.Rows[e.RowIndex].Cells["colScene_Status"].Value = picModify.Image;
                    dgvScene.Rows[e.RowIndex].Cells["colScene_StatusValue"].Value = 1;
                }
            }
        }

        /// <summary>
        ///  DateTimePicker 显示
        ///  单元格单击事件
        /// </summary>
        private void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // 选择的当前行的单元格
            Rectangle rect = dgvScene.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

            #region mode指定的修改行为
            // Only in running-time mode, and only for a data cell in column 2, is the picker
            // shown; other clicks change nothing here.
            switch (modify)
            {
                #region Scene runningTime
                case "Scene Running Time":
                    if (e.ColumnIndex == 2 && e.RowIndex != -1)
                    {
                        // Lays the picker over the clicked cell, one pixel down, showing minutes
                        // and seconds with spin buttons.
                        date.Top = rect.Top + 1;
                        date.Left = rect.Left;
                        date.Height = rect.Height;
                        date.Width = rect.Width;
                        date.Parent = dgvScene;
                        date.Format = DateTimePickerFormat.Custom;
                        date.CustomFormat = "mm:ss";
                        date.ShowUpDown = true;
                        date.Visible = true;
                        // An empty cell, or one past 59:59, starts the picker at 00:00.
                        DateTime parsedTime;
                        date.Value = DateTime.TryParse("00:" + Convert.ToString(dgvScene.CurrentCell.Value), out parsedTime) ? parsedTime : DateTime.Today;
                        date.ValueChanged += new EventHandler(date_ValueChanged);
                        // Called directly once so the cell shows the picker's value at once; that
                        // write raises CellValueChanged and marks the row modified even if the
                        // time is left as it was.
                        date_ValueChanged(null, null);
                    }
                    break;
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Writes minutes and seconds as mm:ss into the current row; hours are dropped, so the cell
        /// stays within 00:00 to 59:59.
        /// </summary>
        private void date_ValueChanged(object sender, EventArgs e)
        {
            dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value = date.Value.Minute.ToString("00") + ":" + date.Value.Second.ToString("00");
        }

        /// <summary>
        /// 单元格离开事件
        /// </summary>
        private void dgvScene_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Hides the one shared picker once the user moves off the cell it covers.
            date.Visible = false;
        }
        #endregion

        #region Event
        /// <summary>
        /// Relay - 1 ON OFF 状态 改变事件
        /// </summary>
        private void cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 判断是否正在操作Read
            if (!isRead)
            {
                // 选择的当前行
                if (dgvScene.CurrentRow != null)
                {
                    // 添加当前行的Tag进行赋值
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;

                    // Index times 100 gives the 0 or 100 held in the Tag and sent by the save
                    // handlers.
                    sceneInfo.onoffStatus1 = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);

                    // 赋值完放回Tag
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }

        /// <summary>
        /// Relay - 2 ON OFF 状态 改变事件
        /// </summary>
        private void cboScene_Relay_ONOFFStatus_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 判断是否正在操作Read
            if (!isRead)
            {
                // 选择的当前行
                if (dgvScene.CurrentRow != null)
                {
                    // 添加当前行的Tag进行赋值
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;

                    // Same encoding as relay 1.
                    sceneInfo.onoffStatus2 = (byte)(cboScene_Relay_ONOFFStatus_2.SelectedIndex * 100);

                    // 赋值完放回Tag
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }
        #endregion

        #region DryContact

        #region Description
        /// <summary>
        /// 根据Type添加Dry Contact行
        /// </summary>
        private string GetDryContactType(byte type)
        {
            // Turns a type byte into text and appends the rows for one contact, numbered with the
            // shared row counter, which it then advances. Type values without a case leave the
            // text empty.
            string typeDesc = string.Empty;

            switch (type)
            {
                case 0:
                    typeDesc = "Mechanical Switch";
                    break;
                case 1:
                    typeDesc = "Single On";
                    break;
                case 2:
                    typeDesc = "Single Off";
                    break;
                case 3:
                    typeDesc = "Single On/Off";
                    break;
                case 4:
                    typeDesc = "Combination On";
                    break;
                case 5:
                    typeDesc = "Combination Off";
                    break;
                case 6:
                    typeDesc = "Combination On/Off";
                    break;
                case 255:
                    typeDesc = "Invalid";
                    break;
            }

            // Type 0 gets two rows with the same number, one ON and one OFF, each with mode N/A
            // and delay 0:0; the remark, delay and command reads tell the two apart by that
            // status. Every other type gets one row with status and delay N/A.
            if (type == 0)
            {
                dgvDryContactInformation.Rows.Add(2);

                DataGridViewRow onRow = dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2];
                onRow.Cells["colNO"].Value = row;
                onRow.Cells["colType_Value"].Value = type;
                onRow.Cells["colType"].Value = typeDesc;
                onRow.Cells["colMode"].Value = "N/A";
                onRow.Cells["colStatus"].Value = "ON";
                onRow.Cells["colDelay"].Value = "0:0";

                DataGridViewRow offRow = dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1];
                offRow.Cells["colNO"].Value = row;
                offRow.Cells["colType_Value"].Value = type;
                offRow.Cells["colType"].Value = typeDesc;
                offRow.Cells["colMode"].Value = "N/A";
                offRow.Cells["colStatus"].Value = "OFF";
                offRow.Cells["colDelay"].Value = "0:0";
            }
            else
            {
                dgvDryContactInformation.Rows.Add(1);

                DataGridViewRow newRow = dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1];
                newRow.Cells["colNO"].Value = row;
                newRow.Cells["colType_Value"].Value = type;
                newRow.Cells["colType"].Value = typeDesc;
                newRow.Cells["colStatus"].Value = "N/A";
                newRow.Cells["colDelay"].Value = "N/A";
            }

            row++;

            return typeDesc;
        }

        /// <summary>
        /// 获取Command的描述
        /// </summary>
        private void GetAddtionalDescription(byte type_Byte, byte parameter1_Byte, byte parameter2_Byte, byte parameter3_High_Byte, byte parameter3_Low_Byte, out string type, out string parameter1, out string parameter2, out string parameter3)
        {
            // Maps a command's type and parameter bytes to display text. A type of 255 is read as
            // 3, the same default the command row uses; all three parameters start as N/A and only
            // the cases below replace them.
            if (type_Byte == 255)
            {
                type_Byte = 3;
            }

            type = Function.GetKeyFunctionDesc("S-Wave", type_Byte);
            parameter1 = "N/A";
            parameter2 = "N/A";
            parameter3 = "N/A";

            // Parameter 3 as one value, high*256+low, shown as minutes:seconds without padding:
            // bytes 1 and 14 give 270, shown as 4:30(Running time(mm:ss)).
            int parameter3_Value = parameter3_High_Byte * 256 + parameter3_Low_Byte;
            string runningTime = (parameter3_Value / 60).ToString() + ":" + (parameter3_Value % 60).ToString() + "(Running time(mm:ss))";

            switch (type_Byte)
            {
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
                    parameter3 = runningTime;
                    break;
                case 5:
                    parameter1 = "All areas";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                    break;
                case 6:
                    parameter1 = "All Channels";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    parameter3 = runningTime;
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
                    switch (parameter1_Byte)
                    {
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
                            // Values up to 30 show as Celsius; higher values show one more than
                            // the byte as Fahrenheit, so 72 shows as 73F.
                            if (parameter2_Byte <= 30)
                            {
                                parameter2 = parameter2_Byte.ToString() + "C(Temperature)";
                            }
                            else
                            {
                                parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)";
                            }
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
                    parameter3 = runningTime;
                    break;
                case 18:
                    parameter1 = Function.GetKeyFunctionDesc("Zone-Audio 2", parameter1_Byte);
                    switch (parameter1_Byte)
                    {
                        case 1:
                            parameter2 = Function.GetKeyFunctionDesc("Source Control", parameter2_Byte);
                            break;
                        case 2:
                            parameter2 = Function.GetKeyFunctionDesc("Play Mode", parameter2_Byte);
                            break;
                        case 3:
                            parameter2 = Function.GetKeyFunctionDesc("Play List/Radio Channel", parameter2_Byte);
                            // Only choices 3 and 6 fill parameter 3, with the combined
                            // high*256+low value.
                            if (parameter2_Byte == 3 || parameter2_Byte == 6)
                            {
                                parameter3 = parameter3_Value.ToString();
                            }
                            break;
                        case 4:
                            parameter2 = Function.GetKeyFunctionDesc("Play Control", parameter2_Byte);
                            break;
                        case 5:
                            parameter2 = Function.GetKeyFunctionDesc("Volume Control", parameter2_Byte);
                            switch (parameter2_Byte)
                            {
                                case 1:
                                    switch (parameter3_High_Byte)
                                    {
                                        case 1:
                                        case 2:
                                            parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                                            break;
                                        case 3:
                                            // The low byte runs against the percentage: 0 gives
                                            // 100%, 79 gives 0% and 40 gives round(39/79*100) =
                                            // 49%.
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
                            // Both parameter 2 and the combined parameter 3 are shown as plain
                            // numbers.
                            parameter3 = parameter3_Value.ToString();
                            break;
                    }
                    break;
            }
        }
        #endregion

        #region DryContact
        /// <summary>
        /// 读取Dry Contact的Enable状态
        /// </summary>
        private void ReadDryContactStatus()
        {
            // Clears the four boxes before asking, so with no usable answer all four stay
            // unchecked; the 0x0129 branch checks each box whose byte is 1. Unlike the channel
            // reads there is no delay after Send.
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                chkEnableDryContact1.CheckState = CheckState.Unchecked;
                chkEnableDryContact2.CheckState = CheckState.Unchecked;
                chkEnableDryContact3.CheckState = CheckState.Unchecked;
                chkEnableDryContact4.CheckState = CheckState.Unchecked;

                // Package组包
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x0128;
                Variable.udpPackage.addtional = null;

                // UDP发送报文
                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }
        }

        private void btnSave_EnableDryContact_Click(object sender, EventArgs e)
        {
            WriteDryContactStatus();
        }

        /// <summary>
        /// One byte per contact in box order, 1 for checked and 0 otherwise; only boxes 1 and 3
        /// checked gives [1,0,1,0]. Nothing is sent while subnet or device ID is 0.
        /// </summary>
        private void WriteDryContactStatus()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                // Package组包
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x012A;
                Variable.udpPackage.addtional = new byte[4];
                Variable.udpPackage.addtional[0] = (byte)((chkEnableDryContact1.CheckState == CheckState.Checked) ? 1 : 0);
                Variable.udpPackage.addtional[1] = (byte)((chkEnableDryContact2.CheckState == CheckState.Checked) ? 1 : 0);
                Variable.udpPackage.addtional[2] = (byte)((chkEnableDryContact3.CheckState == CheckState.Checked) ? 1 : 0);
                Variable.udpPackage.addtional[3] = (byte)((chkEnableDryContact4.CheckState == CheckState.Checked) ? 1 : 0);

                // UDP发送报文
                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Modification

        #region Refresh

        /// <summary>
        /// 读取Dry Contact的Type
        /// </summary>
        private void ReadDryContactType()
        {
            // Rebuilds the contact grid: the counter restarts at 1 and the rows are cleared before
            // the request, so the 0xD206 branch numbers the new contacts 1, 2, 3 and so on. isScan
            // is held through the send and the delay.
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                isScan = true;
                row = 1;
                dgvDryContactInformation.Rows.Clear();

                // Package组包
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD205;
                Variable.udpPackage.addtional = null;

                // UDP发送报文
                Variable.udpSocket.Send();

                Function.Delay(200);

                isScan = false;

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 读取Dry Contact的Mode
        /// </summary>
        private void ReadDryContactMode()
        {
            // Blanks the mode column, then sends one request for all contacts; the 0xD231 branch
            // fills rows by number, so this needs the rows built by ReadDryContactType.
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (DataGridViewRow dgv in dgvDryContactInformation.Rows)
                {
                    dgv.Cells["colMode"].Value = "";
                }

                // Package组包
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD230;
                Variable.udpPackage.addtional = null;

                // UDP发送报文
                Variable.udpSocket.Send();

                Function.Delay(500);

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 读取Dry Contact的Remark的值
        /// </summary>
        private void ReadDryContactRemark()
        {
            // Blanks the remark column, then sends one request per row with the 0-based contact
            // index and 0 for an OFF row or 1 otherwise, so a type 0 contact is asked twice. Row
            // number 3 marked ON goes out as [2,1].
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (DataGridViewRow dgv in dgvDryContactInformation.Rows)
                {
                    dgv.Cells["colRemark"].Value = "";
                }

                // Package组包
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD210;
                Variable.udpPackage.addtional = new byte[2];

                foreach (DataGridViewRow dgv in dgvDryContactInformation.Rows)
                {
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dgv.Cells["colNO"].Value.ToString()) - 1);

                    if (dgv.Cells["colStatus"].Value.ToString() == "OFF")
                    {
                        Variable.udpPackage.addtional[1] = 0;
                    }
                    else
                    {
                        Variable.udpPackage.addtional[1] = 1;
                    }

                    // UDP发送报文
                    Variable.udpSocket.Send();

                    Function.Delay(200);
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 读取Dry Contact的Delay的值
        /// </summary>
        private void ReadDryContactDelay()
        {
            // Same per-row request as the remarks but only for type 0 rows; other rows get N/A
            // from the 0xD219 branch. Each send waits 500.
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (DataGridViewRow dgv in dgvDryContactInformation.Rows)
                {
                    dgv.Cells["colDelay"].Value = "";
                }

                // Package组包
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD218;
                Variable.udpPackage.addtional = new byte[2];

                foreach (DataGridViewRow dgv in dgvDryContactInformation.Rows)
                {
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dgv.Cells["colNO"].Value.ToString()) - 1);

                    if (int.Parse(dgv.Cells["colType_Value"].Value.ToString()) == 0)
                    {
                        if (dgv.Cells["colStatus"].Value.ToString() == "OFF")
                        {
                            Variable.udpPackage.addtional[1] = 0;
                        }
                        else
                        {
                            Variable.udpPackage.addtional[1] = 1;
                        }
                        // UDP发送报文
                        Variable.udpSocket.Send();

                        Function.Delay(500);
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }

        #region Refresh Single item
        private void tsmRefresh_EnableDryContact_Click(object sender, EventArgs e)
        {
            ReadDryContactStatus();
        }

        private void tsmRefresh_DryContact_Mode_Click(object sender, EventArgs e)
        {
            ReadDryContactMode();
        }

        private void tsmRefresh_DryContact_Remark_Click(object sender, EventArgs e)
        {
            ReadDryContactRemark();
        }

        private void tsmRefresh_DryContact_Delay_Click(object sender, EventArgs e)
        {
            ReadDryContactDelay();
        }

        private void tsmRefresh_CommandsOfCurrentDryContact_Click(object sender, EventArgs e)
        {
            ReadCommandsOfCurrentDryContact();
        }

        /// <summary>
        /// Full reload, guarded like the tab switch by nonzero subnet and device ID.
        /// </summary>
        private void tsmRefresh_All_DryContact_Click(object sender, EventArgs e)
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                ReadAll();
            }
        }

        /// <summary>
        /// Order matters: the type read rebuilds the rows, the mode, remark and delay reads walk
        /// them, and the command read needs a current row. Run before the type read, those reads
        /// would walk the old rows or, on an empty grid, send nothing.
        /// </summary>
        private void ReadAll()
        {
            ReadDryContactStatus();

            ReadDryContactType();

            ReadDryContactMode();

            ReadDryContactRemark();

            ReadDryContactDelay();

            ReadCommandsOfCurrentDryContact();
        }
        #endregion
        #endregion

        #region DryContactInformation
        private void dgvDryContactInformation_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Skipped while isScan is set, so rebuilding the grid starts no command reads.
        /// </summary>
        private void dgvDryContactInformation_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }
        #endregion

        #region Modification
        /// <summary>
        /// Rereads the current contact's commands with the range typed in the From and To boxes.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// DryContact阵列修改
        /// </summary>
        private void chkType_Click(object sender, EventArgs e)
        {
            // Opens the type editor modally on the grid; when it closes the toggle is unchecked,
            // its colour reset, and a full ReadAll follows because a type change can change how
            // many rows a contact has. With no rows the click only unchecks the toggle.
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkType.ForeColor = Color.Red;
                frmModify_Type frm = new frmModify_Type(dgvDryContactInformation);
                frm.ShowDialog();

                chkType.CheckState = CheckState.Unchecked;
                chkType.ForeColor = Color.FromKnownColor(KnownColor.ControlText);

                ReadAll();
            }
            else
            {
                chkType.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// DryContact模式修改
        /// </summary>
        private void chkMode_Click(object sender, EventArgs e)
        {
            // After the mode editor closes only the mode column is reread, since mode does not
            // change the rows.
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkMode.ForeColor = Color.Red;
                frmModify_Mode frm = new frmModify_Mode(dgvDryContactInformation);
                frm.ShowDialog();

                chkMode.CheckState = CheckState.Unchecked;
                chkMode.ForeColor = Color.FromKnownColor(KnownColor.ControlText);

                ReadDryContactMode();
            }
            else
            {
                chkMode.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// DryContact备注修改
        /// </summary>
        private void chkRemark_Click(object sender, EventArgs e)
        {
            // After the remark editor closes only the remarks are reread.
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkRemark.ForeColor = Color.Red;
                frmModify_Remark frm = new frmModify_Remark(dgvDryContactInformation);
                frm.ShowDialog();

                chkRemark.CheckState = CheckState.Unchecked;
                chkRemark.ForeColor = Color.FromKnownColor(KnownColor.ControlText);

                ReadDryContactRemark();
            }
            else
            {
                chkRemark.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// DryContact延时修改
        /// </summary>
        private void chkDelay_Click(object sender, EventArgs e)
        {
            // After the delay editor closes only the delays are reread.
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkDelay.ForeColor = Color.Red;
                frmModify_Delay frm = new frmModify_Delay(dgvDryContactInformation);
                frm.ShowDialog();

                chkDelay.CheckState = CheckState.Unchecked;
                chkDelay.ForeColor = Color.FromKnownColor(KnownColor.ControlText);

                ReadDryContactDelay();
            }
            else
            {
                chkDelay.CheckState = CheckState.Unchecked;
            }
        }
        #endregion

        #region Command

        /// <summary>
        /// 读取DryContact对应的Commands
        /// </summary>
        private void ReadCommandsOfCurrentDryContact()
        {
            // Needs a current contact row with a type value. The request carries the 0-based
            // contact index, a state byte and the command index; the state byte is 1 except for
            // the OFF row of a type 0 contact, which sends 0.
            if (dgvDryContactInformation.CurrentRow != null && dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value != null)
            {
                int type = int.Parse(dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value.ToString());
                // colNO holds the 1-based number set by GetDryContactType, so 1 is subtracted for
                // the index sent to the device.
                byte dryContactNO = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                int fromCommandNO = -1;
                int toCommandNO = -1;

                // Package组包
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD21C;
                Variable.udpPackage.addtional = new byte[3];
                Variable.udpPackage.addtional[0] = dryContactNO;
                Variable.udpPackage.addtional[1] = 0x01;

                // Types 1 to 3 are fixed to command 1 and lock the range; types 0 and 4 to 6 keep
                // an editable range and widen a To of 1 to 3; type 255 clears the command grid and
                // sends nothing. Other types leave the boxes as they are.
                switch (type)
                {
                    case 0:
                        string status = dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString();
                        if (status == "OFF")
                        {
                            Variable.udpPackage.addtional[1] = 0x00;
                        }
                        if (txtCommand_To.Text == "1")
                        {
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
                        if (txtCommand_To.Text == "1")
                        {
                            txtCommand_To.Text = "3";
                        }
                        txtCommand_From.Enabled = true;
                        txtCommand_To.Enabled = true;
                        break;
                    case 255:
                        dgvCommandsOfCurrentDryContact.Rows.Clear();
                        return;
                }

                // Empty boxes default to 1 and a From above To resets both to 1, so the loop
                // always covers at least one command.
                if (txtCommand_From.Text == "")
                {
                    txtCommand_From.Text = "1";
                }

                if (txtCommand_To.Text == "")
                {
                    txtCommand_To.Text = "1";
                }

                if (int.Parse(txtCommand_From.Text) > int.Parse(txtCommand_To.Text))
                {
                    txtCommand_From.Text = "1";
                    txtCommand_To.Text = "1";
                }

                fromCommandNO = int.Parse(txtCommand_From.Text);
                toCommandNO = int.Parse(txtCommand_To.Text);

                // 清除DryContactCommands信息
                dgvCommandsOfCurrentDryContact.Rows.Clear();

                this.Cursor = Cursors.WaitCursor;

                // Command numbers are 1-based in the boxes and 0-based in the packet: From 2 To 4
                // sends indices 1, 2 and 3, one packet each with a 500 wait, and each 0xD21D
                // packet received adds one row.
                for (int i = fromCommandNO; i <= toCommandNO; i++)
                {
                    Variable.udpPackage.addtional[2] = (byte)(i - 1);

                    // UDP发送报文
                    Variable.udpSocket.Send();

                    Function.Delay(500);
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// DryContact对应的Command修改
        /// </summary>
        private void dgvCommandsOfCurrentDryContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks (row -1) are ignored. The editor gets the command grid, the
            // current contact's 0-based index and its state byte, 0 for OFF and 1 otherwise, and
            // the commands are read again after it closes so the grid is refilled from the device.
            if (e.RowIndex != -1)
            {
                if (dgvCommandsOfCurrentDryContact.Rows.Count > 0)
                {
                    byte dryContactNO = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                    byte status = byte.Parse((dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1).ToString());

                    frmSWave_Commands_Settings frm = new frmSWave_Commands_Settings(dgvCommandsOfCurrentDryContact, dryContactNO, status);
                    frm.ShowDialog();

                    ReadCommandsOfCurrentDryContact();
                }
            }
        }
        #endregion

        #endregion
        #endregion
        #endregion
    }
}
