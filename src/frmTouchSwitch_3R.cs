/*
 * Configuration form for a three-relay device, with Channel, Scene and Dry Contact tabs, built on
 * BaseForm_General. Every read or write fills the shared Variable.udpPackage (subnet, device,
 * operate code, addtional bytes), calls Variable.udpSocket.Send() and usually pauses with
 * Function.Delay. Replies are handled separately in _OnDataArrival, which switches on the operate
 * code and writes the decoded bytes into that tab's controls. Each scene row keeps its device-side
 * values in a SceneInfo stored in the row's Tag. A hidden status column tracks which rows still
 * need saving: 0 normal, 1 modified, 2 error. The isRead and isScan flags stop UI event handlers
 * from reacting while grids are being refilled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Products
{
    public partial class frmTouchSwitch_3R : BaseForm_General
    {
        /// <summary>
        /// Set only by ReadScene while it clears and refills dgvScene. The selection, combo box and
        /// cell-value handlers check it, so rows being loaded are not treated as user edits or
        /// marked modified.
        /// </summary>
        private bool isRead = false;//判断是否在读取数据

        /// <summary>
        /// Kept as the Tag of each dgvScene row, holding the last values known to match the device.
        /// Running time is split into two bytes: seconds = runningTime_High * 256 +
        /// runningTime_Low. onoffStatus has one entry per relay, 0 for OFF or 100 for ON. Because
        /// this is a struct, reading a Tag gives a copy whose changes must be written back to the
        /// Tag. The onoffStatus array is shared by reference between copies.
        /// </summary>
        public struct SceneInfo//情景模式内部数据结构
        {
            public byte sceneNO;
            public string remark;
            public byte runningTime_High;
            public byte runningTime_Low;
            public byte[] onoffStatus;
        }
        /// <summary>
        /// Current scene edit mode: empty when no edit is active, otherwise "Scene Remark" or
        /// "Scene Running Time". CellClick and the save handler branch on these exact strings.
        /// </summary>
        private string modify = string.Empty;
        private SceneInfo sceneInfo;

        /// <summary>
        /// One picker reused for every running-time cell. CellClick moves it over the clicked cell
        /// and CellLeave hides it.
        /// </summary>
        private DateTimePicker date = new DateTimePicker();


        /// <summary>
        /// Row whose running time and relay states were last sent, together with the two time bytes
        /// sent for it. The 0x0009 reply uses them either to commit the sent time into that row's
        /// Tag or to flag the row as failed.
        /// </summary>
        private DataGridViewRow dgvr_Saved = null;
        private byte running_High_Saved = 0;
        private byte running_Low_Saved = 0;

        /// <summary>
        /// Next dry contact number handed out by GetDryContactType. ReadDryContactType resets it to
        /// 1 before asking for the types.
        /// </summary>
        private int row = 0;
        /// <summary>
        /// True while ReadDryContactType rebuilds the dry contact grid. While it is set, grid
        /// clicks and Confirm do not request commands for rows that are being replaced.
        /// </summary>
        private bool isScan = false;

        /// <summary>
        /// Only wires events; no device traffic happens until the Load handler and tab changes.
        /// </summary>
        public frmTouchSwitch_3R()
        {
            InitializeComponent();


            this.Load += new EventHandler(frmTouchSwitch_3R_Load);

            #region 通道

            // Each refresh item calls one read; Refresh Relay runs all three.
            this.tsmRefresh_Relay_SwitchingOn.Click += new EventHandler(tsmRefresh_Relay_SwitchingOn_Click);
            this.tsmRefresh_Relay_Protection.Click += new EventHandler(tsmRefresh_Relay_Protection_Click);
            this.tsmRefresh_Relay_Remark.Click += new EventHandler(tsmRefresh_Relay_Remark_Click);
            this.tsmRefresh_Relay.Click += new EventHandler(tsmRefresh_Relay_Click);

            // All three buttons share one handler that sends the delays of all three relays.
            // Saving one relay therefore also rewrites the other two with whatever their boxes
            // show.
            this.btnSave_SwitchingOn_1.Click += new EventHandler(btnSave_SwitchingOn_Click);
            this.btnSave_SwitchingOn_2.Click += new EventHandler(btnSave_SwitchingOn_Click);
            this.btnSave_SwitchingOn_3.Click += new EventHandler(btnSave_SwitchingOn_Click);


            // Same sharing as above: each button sends all three protection values.
            this.btnSave_Protection_1.Click += new EventHandler(btnSave_Protection_Click);
            this.btnSave_Protection_2.Click += new EventHandler(btnSave_Protection_Click);
            this.btnSave_Protection_3.Click += new EventHandler(btnSave_Protection_Click);

            this.btnSave_Remark_Relay_1.Click += new EventHandler(btnSave_Remark_Relay_1_Click);
            this.btnSave_Remark_Relay_2.Click += new EventHandler(btnSave_Remark_Relay_2_Click);
            this.btnSave_Remark_Relay_3.Click += new EventHandler(btnSave_Remark_Relay_3_Click);


            #endregion


            #region 情景

            // SelectionChanged loads the selected scene's relay states into the combos.
            this.dgvScene.SelectionChanged += new EventHandler(dgvScene_SelectionChanged);
            this.btnRead_Scene.Click += new EventHandler(btnRead_Scene_Click);
            this.cboScene_Resume.SelectedIndexChanged += new EventHandler(cboScene_Resume_SelectedIndexChanged);
            this.btnSave_Scene_Resume.Click += new EventHandler(btnSave_Scene_Resume_Click);

            // The three scene relay buttons share one handler that sends the whole current scene
            // with all three relay states.
            this.btnSave_Scene_Relay_ONOFFStatus_1.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            this.btnSave_Scene_Relay_ONOFFStatus_2.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            this.btnSave_Scene_Relay_ONOFFStatus_3.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);

            this.btnModify_Scene_Remark.Click += new EventHandler(btnModify_Scene_Remark_Click);
            this.btnModify_Scene_RunningTime.Click += new EventHandler(btnModify_Scene_RunningTime_Click);
            this.btnSave_Scene_Modification.Click += new EventHandler(btnSave_Scene_Modification_Click);
            this.btnCancel_Scene_Modification.Click += new EventHandler(btnCancel_Scene_Modification_Click);

            // CellValueChanged marks edited rows as modified; CellClick and CellLeave show and
            // hide the running-time picker.
            this.dgvScene.CellValueChanged += new DataGridViewCellEventHandler(dgvScene_CellValueChanged);
            this.dgvScene.CellClick += new DataGridViewCellEventHandler(dgvScene_CellClick);
            this.dgvScene.CellLeave += new DataGridViewCellEventHandler(dgvScene_CellLeave);

            this.cboScene_Relay_ONOFFStatus_1.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged);
            this.cboScene_Relay_ONOFFStatus_2.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_2_SelectedIndexChanged);
            this.cboScene_Relay_ONOFFStatus_3.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_3_SelectedIndexChanged);
            #endregion

            #region Dry Contact


            this.txtCommand_From.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            this.txtCommand_To.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);

            this.btnSave_EnableDryContact.Click += new EventHandler(btnSave_EnableDryContact_Click);
            this.tsmRefresh_EnableDryContact.Click += new EventHandler(tsmRefresh_EnableDryContact_Click);

            this.tsmRefresh_DryContact_Mode.Click += new EventHandler(tsmRefresh_DryContact_Mode_Click);
            this.tsmRefresh_DryContact_Remark.Click += new EventHandler(tsmRefresh_DryContact_Remark_Click);
            this.tsmRefresh_DryContact_Delay.Click += new EventHandler(tsmRefresh_DryContact_Delay_Click);
            this.tsmRefresh_CommandsOfCurrentDryContact.Click += new EventHandler(tsmRefresh_CommandsOfCurrentDryContact_Click);

            this.tsmRefresh_All_DryContact.Click += new EventHandler(tsmRefresh_All_DryContact_Click);

            this.dgvDryContactInformation.SelectionChanged += new EventHandler(dgvDryContactInformation_SelectionChanged);
            // Clicking the dry contact grid loads that row's commands. SelectionChanged is wired
            // to an empty handler.
            this.dgvDryContactInformation.Click += new EventHandler(dgvDryContactInformation_Click);

            this.btnConfirm.Click += new EventHandler(btnConfirm_Click);

            // The four check buttons act as triggers that open modal editors for the dry contact
            // grid; they do not hold state.
            this.chkType.Click += new EventHandler(chkType_Click);
            this.chkMode.Click += new EventHandler(chkMode_Click);
            this.chkRemark.Click += new EventHandler(chkRemark_Click);
            this.chkDelay.Click += new EventHandler(chkDelay_Click);

            // Double-clicking a command row opens the command editor for the selected contact.
            this.dgvCommandsOfCurrentDryContact.CellDoubleClick += new DataGridViewCellEventHandler(dgvCommandsOfCurrentDryContact_CellDoubleClick);
            #endregion


        }
        //读取中,不进行数据编辑
        void cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the combo choice into the current row's Tag as 0 (index 0, OFF) or 100
            // (index 1, ON), so later saves and cancels see it. The struct is unboxed, changed and
            // stored back because the Tag holds it by value. Skipped while ReadScene is loading
            // rows.
            if (!isRead)
            {
                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.onoffStatus[0] = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }
        /// <summary>
        /// Same as relay 1, for onoffStatus[1].
        /// </summary>
        void cboScene_Relay_ONOFFStatus_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.onoffStatus[1] = (byte)(cboScene_Relay_ONOFFStatus_2.SelectedIndex * 100);
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }
        /// <summary>
        /// Same as relay 1, for onoffStatus[2].
        /// </summary>
        void cboScene_Relay_ONOFFStatus_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.onoffStatus[2] = (byte)(cboScene_Relay_ONOFFStatus_3.SelectedIndex * 100);
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }
        void dgvScene_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            date.Visible = false;
        }
        void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Rectangle of the clicked cell in grid coordinates, used to lay the picker exactly
            // over that cell.
            Rectangle rect = this.dgvScene.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

            switch (modify)
            {
                // Remark edits happen directly in the grid, because Scene Remark mode makes the
                // remark column writable.
                case "Scene Remark":
                    break;
                case "Scene Running Time":
                    // Column 2 is colScene_RunningTime; RowIndex -1 is the header row, which is
                    // ignored.
                    if (e.ColumnIndex == 2 && e.RowIndex != -1)
                    {
                        date.Top = rect.Top + 1;
                        date.Left = rect.Left;
                        date.Height = rect.Height;
                        date.Width = rect.Width;
                        // Parenting the picker to the grid lets the cell rectangle's coordinates
                        // apply to it directly.
                        date.Parent = this.dgvScene;
                        date.Format = DateTimePickerFormat.Custom;
                        date.CustomFormat = "mm:ss";
                        date.ShowUpDown = true;
                        date.Visible = true;

                        // The cell holds "mm:ss". Prefixing "00:" lets DateTime.TryParse read it as
                        // hours:minutes:seconds, so "02:05" becomes 2 minutes 5 seconds.
                        // An empty cell, or one past 59:59, starts the picker at 00:00.
                        DateTime parsedTime;
                        date.Value = DateTime.TryParse("00:" + Convert.ToString(this.dgvScene.CurrentCell.Value), out parsedTime) ? parsedTime : DateTime.Today;

                        date.ValueChanged += new EventHandler(date_ValueChanged);

                        // Writes the picker's starting value back to the cell at once. A click
                        // alone therefore rewrites the cell in normalised mm:ss form.
                        date_ValueChanged(null, null);
                    }
                    break;
            }
        }

        void date_ValueChanged(object sender, EventArgs e)
        {
            // Only minutes and seconds are kept, so the cell ranges from 00:00 to 59:59. Writing
            // the cell passes through dgvScene_CellValueChanged, which marks the row modified.
            this.dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value = this.date.Value.Minute.ToString("00") + ":" + this.date.Value.Second.ToString("00");
        }
        void dgvScene_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Columns 1 and 2 are remark and running time. Rows filled by ReadScene are skipped
            // through isRead, so only later edits switch the row to the modify icon with status
            // value 1.
            if (!isRead)
            {
                if (e.RowIndex != -1)
                {
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                    {
                        dgvScene.Rows[e.RowIndex].Cells["colScene_Status"].Value = this.picModify.Image;
                        dgvScene.Rows[e.RowIndex].Cells["colScene_StatusValue"].Value = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Leaves edit mode and rebuilds every row from its Tag, discarding unsaved remark,
        /// running-time and relay combo changes. The remark and time cells are set before the
        /// status cells because setting them runs CellValueChanged. Done in the other order, the
        /// rows would be left marked modified.
        /// </summary>
        void btnCancel_Scene_Modification_Click(object sender, EventArgs e)
        {
            modify = string.Empty;
            btnModify_Scene_Remark.Enabled = true;
            btnModify_Scene_RunningTime.Enabled = true;
            btnModify_Scene_Remark.Visible = true;
            btnModify_Scene_RunningTime.Visible = true;
            btnSave_Scene_Modification.Visible = false;
            btnCancel_Scene_Modification.Visible = false;
            dgvScene.Columns["colScene_Remark"].ReadOnly = true;
            foreach (DataGridViewRow dgvr in this.dgvScene.Rows)
            {
                sceneInfo = (SceneInfo)dgvr.Tag;
                dgvr.Cells["colScene_Remark"].Value = sceneInfo.remark;
                // Same seconds-to-mm:ss rule as the 0x0001 reply. For example, high 1 and low 44
                // give 300 seconds, shown as 05:00.
                dgvr.Cells["colScene_RunningTime"].Value = ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) / 60).ToString("00") + ":" + ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) % 60).ToString("00");
                dgvr.Cells["colScene_Status"].Value = this.picNormal.Image;
                dgvr.Cells["colScene_StatusValue"].Value = 0;
            }

            if (dgvScene.CurrentRow != null)
            {
                sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                // onoffStatus holds 0 or 100, so dividing by 100 gives combo index 0 (OFF) or 1
                // (ON).
                this.cboScene_Relay_ONOFFStatus_1.SelectedIndex = sceneInfo.onoffStatus[0] / 100;
                this.cboScene_Relay_ONOFFStatus_2.SelectedIndex = sceneInfo.onoffStatus[1] / 100;
                this.cboScene_Relay_ONOFFStatus_3.SelectedIndex = sceneInfo.onoffStatus[2] / 100;
            }
        }
        /// <summary>
        /// Sends every row whose status value is above 0, meaning modified or failed on an earlier
        /// save, in the packet format of the active mode. It then restores the Modify buttons and
        /// locks the remark column. Without an active mode it returns before touching any button.
        /// </summary>
        void btnSave_Scene_Modification_Click(object sender, EventArgs e)
        {
            // The constant 1 goes in the first addtional byte of every scene packet, matching the
            // reads in ReadScene_Remark and ReadScene_RunningTime.
            byte subnet = 1;
            byte sceneNO = 0;
            switch (modify)
            {
                case "Scene Remark":
                    this.Cursor = Cursors.WaitCursor;
                    foreach (DataGridViewRow dgvr in this.dgvScene.Rows)
                    {
                        sceneNO = (byte)dgvr.Cells["colScene_NO"].Value;

                        // Status value 0 is normal, 1 modified and 2 error; anything above 0 is
                        // sent again.
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            string remark = dgvr.Cells["colScene_Remark"].Value.ToString().Trim();
                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 0xf026;
                            // Layout: [0] the constant 1, [1] scene number, [2..21] twenty remark
                            // bytes. Spaces fill any bytes the remark does not cover.
                            // colScene_Remark's MaxInputLength of 20 keeps a typed remark within
                            // those slots.
                            Variable.udpPackage.addtional = new byte[22];
                            Variable.udpPackage.addtional[0] = subnet;
                            Variable.udpPackage.addtional[1] = sceneNO;

                            for (int i = 0x0002; i < 0x0016; i++)
                            {
                                Variable.udpPackage.addtional[i] = ((byte)0x20);
                            }

                            byte[] remarkByte = Encoding.ASCII.GetBytes(remark.Trim());
                            Array.Copy(remarkByte, 0, Variable.udpPackage.addtional, 0x0002, remarkByte.Length);

                            Variable.udpSocket.Send();

                            // Gap before the next row. Each 0xf027 reply resets the matching row
                            // to normal and copies its remark into the Tag.
                            Function.Delay(200);
                        }
                    }
                    break;
                case "Scene Running Time":
                    sceneNO = 0;
                    modify = string.Empty;
                    byte running_High;
                    byte running_Low;
                    byte onoff_0;
                    byte onoff_1;
                    byte onoff_2;

                    this.Cursor = Cursors.WaitCursor;
                    this.dgvr_Saved = null;
                    foreach (DataGridViewRow dgvr in this.dgvScene.Rows)
                    {
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            // With MultiSelect off, setting Selected moves the highlight to the
                            // row being sent.
                            dgvr.Selected = false;
                            dgvr.Selected = true;
                            // Each sent row replaces dgvr_Saved. A 0x0009 reply updates whichever
                            // row was last assigned here at the moment it arrives.
                            dgvr_Saved = dgvr;
                            sceneInfo = (SceneInfo)dgvr.Tag;
                            sceneNO = sceneInfo.sceneNO;
                            // Relay states come from the Tag, which the relay combo handlers keep
                            // current, rather than from the combos themselves.
                            onoff_0 = sceneInfo.onoffStatus[0];
                            onoff_1 = sceneInfo.onoffStatus[1];
                            onoff_2 = sceneInfo.onoffStatus[2];

                            string runningTime = dgvr.Cells["colScene_RunningTime"].Value == null ? "00:00" : dgvr.Cells["colScene_RunningTime"].Value.ToString();
                            string[] time = runningTime.Split(new char[] { ':' });
                            // Example: "02:05" splits into 2 and 5, giving 125 seconds, then high
                            // 0 and low 125. "59:59" gives 3599 seconds, then high 14 and low 15.
                            int runningTime_Number = int.Parse(time[0]) * 60 + int.Parse(time[1]);
                            running_High = (byte)(runningTime_Number / 256);
                            running_Low = (byte)(runningTime_Number % 256);
                            running_High_Saved = running_High;
                            running_Low_Saved = running_Low;


                            // Packet 0x0008 carries seven bytes: the constant 1, the scene number,
                            // running time high and low, then the three relay states (0 or 100).
                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 0x0008;
                            Variable.udpPackage.addtional = new byte[7];
                            Variable.udpPackage.addtional[0] = subnet;
                            Variable.udpPackage.addtional[1] = sceneNO;
                            Variable.udpPackage.addtional[2] = running_High;
                            Variable.udpPackage.addtional[3] = running_Low;
                            Variable.udpPackage.addtional[4] = onoff_0;
                            Variable.udpPackage.addtional[5] = onoff_1;
                            Variable.udpPackage.addtional[6] = onoff_2;
                            Variable.udpSocket.Send();
                            Function.Delay(300);
                        }
                    }
                    // This branch restores the buttons itself and then continues to the shared
                    // reset after the switch, which also locks the remark column.
                    this.Cursor = Cursors.Default;
                    this.btnModify_Scene_Remark.Enabled = true;
                    this.btnModify_Scene_RunningTime.Enabled = true;
                    this.btnModify_Scene_Remark.Visible = true;
                    this.btnModify_Scene_RunningTime.Visible = true;
                    this.btnSave_Scene_Modification.Visible = false;
                    this.btnCancel_Scene_Modification.Visible = false;
                    break;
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
            this.dgvScene.Columns["colScene_Remark"].ReadOnly = true;
        }
        /// <summary>
        /// Enters running-time mode. Remark editing is disabled, and Save and Cancel take the place
        /// of the running-time button, with Cancel placed 6 pixels right of Save. Running-time
        /// cells are then edited through the picker shown by dgvScene_CellClick.
        /// </summary>
        void btnModify_Scene_RunningTime_Click(object sender, EventArgs e)
        {
            modify = "Scene Running Time";
            btnModify_Scene_Remark.Enabled = false;
            btnModify_Scene_RunningTime.Visible = false;
            btnSave_Scene_Modification.Visible = true;
            btnCancel_Scene_Modification.Visible = true;
            btnSave_Scene_Modification.Left = btnModify_Scene_RunningTime.Left;
            btnCancel_Scene_Modification.Left = btnSave_Scene_Modification.Left + btnSave_Scene_Modification.Width + 6;
        }
        /// <summary>
        /// Enters remark mode and makes the remark column writable so cells can be typed into. Save
        /// or Cancel makes the column read-only again.
        /// </summary>
        void btnModify_Scene_Remark_Click(object sender, EventArgs e)
        {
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
        /// Shared by the three relay Save buttons on the Scene tab. It sends one 0x0008 packet for
        /// the current scene, taking all three relay states from the combos and the running time
        /// from the grid cell. It records the row and time bytes so the 0x0009 reply can confirm
        /// them.
        /// </summary>
        void btnSave_Scene_Intensity_ONOFFStatus_Click(object sender, EventArgs e)
        {
            if (dgvScene.CurrentRow != null)
            {

                dgvr_Saved = dgvScene.CurrentRow;
                byte subnet = 1;
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                byte onoff_0;
                byte onoff_1;
                byte onoff_2;
                byte running_High;
                byte running_Low;
                // Combo index 0 or 1 times 100 gives the 0 or 100 that the device packet carries.
                onoff_0 = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);
                onoff_1 = (byte)(cboScene_Relay_ONOFFStatus_2.SelectedIndex * 100);
                onoff_2 = (byte)(cboScene_Relay_ONOFFStatus_3.SelectedIndex * 100);

                // A blank running-time cell, as a 0xf025 row has before its 0x0001 reply, is sent
                // as 00:00.
                string runningTime = string.IsNullOrEmpty(Convert.ToString(dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value)) ? "00:00" : dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value.ToString();
                string[] time = runningTime.Split(new char[] { ':' });
                int runningTime_Number = int.Parse(time[0]) * 60 + int.Parse(time[1]);
                running_High = (byte)(runningTime_Number / 256);
                running_Low = (byte)(runningTime_Number % 256);
                running_High_Saved = running_High;
                running_Low_Saved = running_Low;
                this.Cursor = Cursors.WaitCursor;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x0008;
                Variable.udpPackage.addtional = new byte[7];
                Variable.udpPackage.addtional[0] = subnet;
                Variable.udpPackage.addtional[1] = sceneNO;
                Variable.udpPackage.addtional[2] = running_High;
                Variable.udpPackage.addtional[3] = running_Low;
                Variable.udpPackage.addtional[4] = onoff_0;
                Variable.udpPackage.addtional[5] = onoff_1;
                Variable.udpPackage.addtional[6] = onoff_2;
                Variable.udpSocket.Send();


                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Saves the power-on scene behaviour. Index 0 sends 255 in a single 0xF053 (61523) packet.
        /// Index 1 first sends 1 under that code and then sends the scene number under 0xF057
        /// (61527).
        /// </summary>
        void btnSave_Scene_Resume_Click(object sender, EventArgs e)
        {
            byte resumeSceneNO = 0;
            // Parsing to byte rejects non-numbers and anything outside 0 to 255. The check runs
            // only for index 1; the N/A text shown for index 0 is never parsed.
            if (cboScene_Resume.SelectedIndex == 1 && !byte.TryParse(this.txtSceneNO.Text.Trim(), out resumeSceneNO))
            {
                MessageBox.Show("The \"Scene NO.\" must be 0 to 255!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            {
                Variable.udpPackage.subnetID = Variable.subnetID; //SubnetId
                Variable.udpPackage.deviceID = Variable.deviceID; //DeviceID
                Variable.udpPackage.operateCode = 61523;  //Operation Code
                Variable.udpPackage.addtional = new byte[1];
                // Any selection other than 0, including none, sends 1. Only index 1 goes on to
                // send a scene number.
                if (cboScene_Resume.SelectedIndex == 0)
                {
                    Variable.udpPackage.addtional[0] = 255;
                }
                else
                {
                    Variable.udpPackage.addtional[0] = 1;
                }

                Variable.udpSocket.Send();
                Function.Delay(200);

            }

            if (cboScene_Resume.SelectedIndex == 1)//Specify scene NO
            {
                Variable.udpPackage.operateCode = 61527;
                Variable.udpPackage.addtional = new byte[1];
                // Checked above to be a number from 0 to 255.
                Variable.udpPackage.addtional[0] = resumeSceneNO;
                Variable.udpSocket.Send();
                Function.Delay(200);
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Index 0 shows N/A and locks the box. Index 1 unlocks it and asks the device for its
        /// stored scene number, whose 0xf056 reply fills txtSceneNO. This also runs when the 0xf052
        /// reply sets the index, so loading the resume mode pulls in the number too.
        /// </summary>
        void cboScene_Resume_SelectedIndexChanged(object sender, EventArgs e)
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

        void btnRead_Scene_Click(object sender, EventArgs e)
        {
            ReadScene();
        }
        void dgvScene_SelectionChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                // Scene 0 gets no relay editing: its combos and Save buttons are disabled.
                if (sceneNO == 0)
                {
                    this.cboScene_Relay_ONOFFStatus_1.Enabled = false;
                    this.btnSave_Scene_Relay_ONOFFStatus_1.Enabled = false;
                    this.cboScene_Relay_ONOFFStatus_2.Enabled = false;
                    this.btnSave_Scene_Relay_ONOFFStatus_2.Enabled = false;
                    this.cboScene_Relay_ONOFFStatus_3.Enabled = false;
                    this.btnSave_Scene_Relay_ONOFFStatus_3.Enabled = false;
                }
                else
                {
                    this.cboScene_Relay_ONOFFStatus_1.Enabled = true;
                    this.btnSave_Scene_Relay_ONOFFStatus_1.Enabled = true;
                    this.cboScene_Relay_ONOFFStatus_2.Enabled = true;
                    this.btnSave_Scene_Relay_ONOFFStatus_2.Enabled = true;
                    this.cboScene_Relay_ONOFFStatus_3.Enabled = true;
                    this.btnSave_Scene_Relay_ONOFFStatus_3.Enabled = true;
                }

                // Loads the combos from the Tag, with any nonzero state shown as ON. The combo
                // handlers then write index * 100 back to the Tag.
                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    // The combos get their OFF/ON items in the Load handler; before that there is
                    // no index to select.
                    if (cboScene_Relay_ONOFFStatus_1.Items.Count > 0)
                    {
                        cboScene_Relay_ONOFFStatus_1.SelectedIndex = sceneInfo.onoffStatus[0] == 0 ? 0 : 1;
                    }
                    if (cboScene_Relay_ONOFFStatus_2.Items.Count > 0)
                    {
                        cboScene_Relay_ONOFFStatus_2.SelectedIndex = sceneInfo.onoffStatus[1] == 0 ? 0 : 1;
                    }
                    if (cboScene_Relay_ONOFFStatus_3.Items.Count > 0)
                    {
                        cboScene_Relay_ONOFFStatus_3.SelectedIndex = sceneInfo.onoffStatus[2] == 0 ? 0 : 1;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the device type on the shared socket before BaseInit. It then fills the combos in
        /// the index order other handlers rely on. Resume: 0 = same scene as before power off, 1 =
        /// specified scene. Relay: 0 = OFF, 1 = ON.
        /// </summary>
        void frmTouchSwitch_3R_Load(object sender, EventArgs e)
        {
            Variable.udpSocket.deviceType = 2053;
            BaseInit();

            InitDeviceList();

            cboScene_Resume.Items.Add("Resume the same scene as before power off");
            cboScene_Resume.Items.Add("Specify Scene NO.");


            cboScene_Relay_ONOFFStatus_1.Items.Add("OFF");
            cboScene_Relay_ONOFFStatus_1.Items.Add("ON");
            cboScene_Relay_ONOFFStatus_2.Items.Add("OFF");
            cboScene_Relay_ONOFFStatus_2.Items.Add("ON");
            cboScene_Relay_ONOFFStatus_3.Items.Add("OFF");
            cboScene_Relay_ONOFFStatus_3.Items.Add("ON");

        }


        /// <summary>
        /// Handles every reply after the base class has seen it. Each case matches a request sent
        /// elsewhere in this form and writes the decoded bytes into controls; other codes are
        /// ignored. remark and runningTime start empty for each packet.
        /// </summary>
        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);

            string remark = string.Empty;
            string runningTime = string.Empty;

            switch (operateCode)
            {
                #region 查询开关控制对象延时
                // Three bytes, one per relay, in tenths of a second: 25 shows as 2.5 in the box.
                case 0xf04e:
                    nudSwitchingOn_1.Value = (decimal)(addtional[0] / 10.0);
                    nudSwitchingOn_2.Value = (decimal)(addtional[1] / 10.0);
                    nudSwitchingOn_3.Value = (decimal)(addtional[2] / 10.0);
                    break;
                #endregion

                #region 查询对象控制保护延时

                // Three bytes, one per relay, shown unchanged as whole values in the protection
                // boxes.
                case 0xf040:
                    nudProtection_1.Value = (decimal)addtional[0];
                    nudProtection_2.Value = (decimal)addtional[1];
                    nudProtection_3.Value = (decimal)addtional[2];
                    break;
                #endregion

                #region 保存开关控制对象延时返回
                // Reply to the 0xf04f switching-on save. A message is shown only when byte 0 is
                // 0xf8; otherwise nothing is shown.
                case 0xf050:
                    if (addtional[0] == 0xf8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                #endregion

                #region 保存对象控制保护延时返回
                // Reply to the 0xf041 protection save, handled the same way.
                case 0xf042:
                    if (addtional[0] == 0xf8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                #endregion

                #region 返回继电器备注
                // Byte 0 is the relay number, 1 to 3. The remaining bytes are the remark as ASCII,
                // with 0xff bytes dropped and the space padding trimmed. The text goes to that
                // relay's remark box on both the Channel and Scene tabs, so one read serves both.
                case 0xf00f:
                    for (int i = 1; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 0xff)
                        {
                            remark += Encoding.ASCII.GetString(addtional, i, 1);
                        }
                    }
                    remark = remark.Trim();
                    switch (addtional[0])
                    {
                        case 1:
                            txtRemark_Relay_1.Text = remark;
                            txtScene_Relay_Remark_1.Text = remark;
                            break;
                        case 2:
                            txtRemark_Relay_2.Text = remark;
                            txtScene_Relay_Remark_2.Text = remark;
                            break;
                        case 3:
                            txtRemark_Relay_3.Text = remark;
                            txtScene_Relay_Remark_3.Text = remark;
                            break;
                    }
                    break;
                #endregion

                #region 保存继电器备注返回
                // Shown for any reply to a relay remark save, whatever its bytes.
                case 0xf011:
                    MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                #endregion

                #region 返回情景模式内容
                // One reply per scene read: byte 1 is the scene number and bytes from 2 are the
                // remark. A new row is added with a blank running time and a fresh Tag of zeros.
                // The 0x0001 reply for the same scene later fills the time and relay states by
                // matching colScene_NO.
                case 0xf025:
                    for (int i = 2; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 0xff)
                        {
                            remark += Encoding.ASCII.GetString(addtional, i, 1);
                        }
                    }

                    remark = remark.Trim();

                    dgvScene.Rows.Add(1);
                    // Stored as a byte, which the (byte) unboxing casts on colScene_NO elsewhere
                    // require.
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_NO"].Value = addtional[1];
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Remark"].Value = remark;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_RunningTime"].Value = "";
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Status"].Value = this.picNormal.Image;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_StatusValue"].Value = 0;

                    sceneInfo = new SceneInfo();
                    sceneInfo.onoffStatus = new byte[3];
                    {
                        sceneInfo.sceneNO = addtional[1];
                        sceneInfo.remark = remark;
                        sceneInfo.runningTime_High = 0;
                        sceneInfo.runningTime_Low = 0;
                        sceneInfo.onoffStatus[0] = 0;
                        sceneInfo.onoffStatus[1] = 0;
                        sceneInfo.onoffStatus[2] = 0;
                    }
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Tag = sceneInfo;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Selected = true;
                    break;
                #endregion

                #region 返回情景模式备注执行结果
                // Remark save result for the scene in byte 1. The grid text becomes the Tag's
                // remark and the row returns to normal; the loop stops at the first matching row.
                case 0xf027:
                    foreach (DataGridViewRow dgvr in this.dgvScene.Rows)
                    {
                        if ((byte)dgvr.Cells["colScene_NO"].Value == addtional[1])
                        {
                            sceneInfo = (SceneInfo)dgvr.Tag;
                            sceneInfo.remark = dgvr.Cells["colScene_Remark"].Value.ToString();
                            dgvr.Cells["colScene_Status"].Value = this.picNormal.Image;
                            dgvr.Cells["colScene_StatusValue"].Value = 0;
                            dgvr.Tag = sceneInfo;
                            break;
                        }
                    }
                    break;
                #endregion

                #region 返回上电恢复情景方式
                // 255 selects the resume-same-scene choice (index 0) and any other value the
                // specified-scene choice (index 1). Setting index 1 triggers
                // cboScene_Resume_SelectedIndexChanged, which requests the scene number.
                case 0xf052:
                    if (addtional[0] == 255)
                    {
                        if (cboScene_Resume.Items.Count > 0)
                        {
                            cboScene_Resume.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        if (cboScene_Resume.Items.Count > 0)
                        {
                            cboScene_Resume.SelectedIndex = 1;
                        }
                    }
                    break;
                #endregion

                #region 返回指定的情景模式
                case 0xf056:
                    txtSceneNO.Text = addtional[0].ToString();
                    break;
                #endregion

                #region 返回保存上电恢复情景方式执行结果
                // Only index 0 reports success here. For index 1 the message comes from the 0xf058
                // reply to the scene number packet, so one save does not show two boxes.
                case 0xf054:
                    if (addtional[0] == 0xf8)
                    {
                        if (cboScene_Resume.SelectedIndex == 0)
                        {
                            MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
                #endregion

                #region 返回保存指定情景模式执行结果
                case 0xf058:
                    if (addtional[0] == 0xf8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                #endregion

                #region 返回情景模式运行时间及开关状态
                // Running time and relay states for the scene in byte 1. Bytes 2 and 3 are the
                // time in seconds, high then low, and bytes 4 to 6 the three relay states, stored
                // in the Tag as 0 or 100. Example: 0x01, 0x2C is 300 seconds, shown as 05:00.
                case 0x0001:
                    foreach (DataGridViewRow dgvr in this.dgvScene.Rows)
                    {
                        if ((byte)dgvr.Cells["colScene_NO"].Value == addtional[1])
                        {
                            dgvr.Cells["colScene_RunningTime"].Value = ((addtional[2] * 256 + addtional[3]) / 60).ToString("00") + ":" + ((addtional[2] * 256 + addtional[3]) % 60).ToString("00");
                            if (cboScene_Relay_ONOFFStatus_1.Items.Count > 0)
                            {
                                cboScene_Relay_ONOFFStatus_1.SelectedIndex = addtional[5] == 0 ? 0 : 1;
                            }
                            sceneInfo = (SceneInfo)dgvr.Tag;
                            sceneInfo.runningTime_High = addtional[2];
                            sceneInfo.runningTime_Low = addtional[3];
                            sceneInfo.onoffStatus[0] = (byte)(addtional[4] == 0 ? 0 : 100);
                            sceneInfo.onoffStatus[1] = (byte)(addtional[5] == 0 ? 0 : 100);
                            sceneInfo.onoffStatus[2] = (byte)(addtional[6] == 0 ? 0 : 100);
                            dgvr.Tag = sceneInfo;
                            break;
                        }
                    }
                    break;
                #endregion

                #region 返回情景模式列表的修改结果
                // Result of a 0x0008 save. With 0xf8 in byte 0, the saved time bytes are committed
                // to dgvr_Saved's Tag and the row turns normal. Otherwise the row gets the error
                // icon and status 2, so the next running-time save sends it again. Nothing happens
                // when no row was recorded.
                case 0x0009:
                    if (dgvr_Saved != null)
                    {
                        if (addtional[0] == 0xf8)
                        {
                            sceneInfo = (SceneInfo)dgvr_Saved.Tag;
                            sceneInfo.runningTime_High = running_High_Saved;
                            sceneInfo.runningTime_Low = running_Low_Saved;
                            dgvr_Saved.Tag = sceneInfo;
                            dgvr_Saved.Cells["colScene_Status"].Value = this.picNormal.Image;
                            dgvr_Saved.Cells["colScene_StatusValue"].Value = 0;
                        }
                        else
                        { 
                            dgvr_Saved.Cells["colScene_Status"].Value = this.picError.Image;
                            dgvr_Saved.Cells["colScene_StatusValue"].Value = 2;
                        }
                    }
                    break;
                #endregion

                #region 返回查询干节点开关
                // One byte per dry contact; only the value 1 ticks its box.
                case 0x0129:
                    chkEnableDryContact1.Checked = addtional[0] == 1;
                    chkEnableDryContact2.Checked = addtional[1] == 1;
                    chkEnableDryContact3.Checked = addtional[2] == 1;
                    chkEnableDryContact4.Checked = addtional[3] == 1;
                    break;
                #endregion

                #region 返回保存干节点开关执行结果
                case 0x012b:
                    if (addtional[0] == 0xf8)
                    {
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                #endregion

                #region 返回查询干节点类型
                // On success, every byte except 0xf8 is a contact type, passed in order to
                // GetDryContactType, which appends the rows. Example: F8, 00, 03 gives contact 1
                // as two Mechanical Switch rows (ON and OFF) and contact 2 as one Single On/Off
                // row.
                case 0xd206:
                    if (addtional[0] == 0xf8)
                    {
                        foreach (byte type in addtional)
                        {
                            if (type != 0xf8)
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
                #endregion

                #region 返回查询干节点模式
                // Byte i is the mode of contact i, applied to every row with that number,
                // including both rows of a mechanical switch. Mechanical switches show N/A. Other
                // types show On/Off Mode for 0 and Dimming Mode otherwise, with the raw value kept
                // in the hidden colMode_Value.
                case 0xd231:
                    if (addtional[0] == 0xf8)
                    {
                        for (int i = 1; i < lenOfAddtional; i++)
                        {
                            foreach (DataGridViewRow dgvr in this.dgvDryContactInformation.Rows)
                            {
                                if (int.Parse(dgvr.Cells["colNO"].Value.ToString()) == i)
                                {
                                    dgvr.Cells["colMode_Value"].Value = addtional[i];
                                    if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0)
                                    {
                                        dgvr.Cells["colMode"].Value = "N/A";
                                    }
                                    else
                                    {
                                        dgvr.Cells["colMode"].Value = addtional[i] == 0 ? "On/Off Mode" : "Dimming Mode";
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
                #endregion

                #region 返回查询干节点状态备注
                // Byte 1 is the zero-based contact, byte 2 the status (0 OFF, 1 ON) and bytes from
                // 3 the remark. The row is found by number plus status, so a mechanical switch's
                // ON and OFF rows get their own remarks. Rows of other types show N/A as their
                // status and so match status 1.
                case 0xd211:
                    if (addtional[0] == 0xf8)
                    {
                        for (int i = 3; i < lenOfAddtional; i++)
                        {
                            if (addtional[i] != 0xff)
                            { 
                                remark += Encoding.ASCII.GetString(addtional, i, 1);
                            }
                        }
                        remark = remark.Trim();
                        foreach (DataGridViewRow dgvr in this.dgvDryContactInformation.Rows)
                        {
                            if (byte.Parse(dgvr.Cells["colNO"].Value.ToString()) == addtional[1] + 1)
                            {
                                int status = dgvr.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1;
                                if (status == addtional[2])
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
                #endregion

                #region 返回查询干节点状态延时
                // Bytes 3 and 4 hold the delay in seconds, shown as minutes:seconds without zero
                // padding: 90 gives 1:30 and 65 gives 1:5. The value goes to the mechanical switch
                // row with the matching number and status. Every non-mechanical row is set to N/A
                // on each such reply.
                case 0xd219:
                    if (addtional[0] == 0xf8)
                    {
                        runningTime = ((addtional[3] * 256 + addtional[4]) / 60).ToString() + ":" + ((addtional[3] * 256 + addtional[4]) % 60).ToString();
                        foreach (DataGridViewRow dgvr in this.dgvDryContactInformation.Rows)
                        {
                            if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0)
                            {
                                if (int.Parse(dgvr.Cells["colNO"].Value.ToString()) == addtional[1] + 1)
                                {
                                    int status = dgvr.Cells["colStatus"].Value.ToString() == "ON" ? 1 : 0;
                                    if (status == addtional[2])
                                    {
                                        dgvr.Cells["colDelay"].Value = runningTime;
                                    }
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
                #endregion

                #region 返回查询干节点指令
                // One reply per command. Byte 3 is the zero-based command number, 4 the type, 5
                // and 6 the target subnet and device, 7 and 8 parameters 1 and 2, and 9 and 10
                // parameter 3 high and low. A subnet or device of 0xff is shown as 0, and a type
                // of 0xff as 3, the same substitution GetAddtionalDescription makes. The raw bytes
                // go to the hidden ID columns.
                case 0xd21d:
                    if (addtional[0] == 0xf8)
                    {
                        string type = string.Empty;
                        string parameter1 = string.Empty;
                        string parameter2 = string.Empty;
                        string parameter3 = string.Empty;
                        GetAddtionalDescription(addtional[4], addtional[7], addtional[8], addtional[9], addtional[10], out type, out parameter1, out parameter2, out parameter3);
                        {
                            dgvCommandsOfCurrentDryContact.Rows.Add(1);
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_NO"].Value = (addtional[3] + 1).ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_SubnetID"].Value = (addtional[5] != 0xff ? addtional[5] : 0).ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_DeviceID"].Value = (addtional[6] != 0xff ? addtional[6] : 0).ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_TypeID"].Value = (addtional[4] != 0xff ? addtional[4] : 3).ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Type"].Value = type;
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1ID"].Value = addtional[7].ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1"].Value = parameter1;
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2ID"].Value = addtional[8].ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2"].Value = parameter2;
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_High"].Value = addtional[9].ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_Low"].Value = addtional[10].ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3"].Value = parameter3;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read commands of current Dry Contact failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                #endregion

                default:
                    break;
            }
        }

        /// <summary>
        /// Resizes the form to fit the chosen tab, lets the base class run, then reads that tab's
        /// data when a subnet and device are set. The Channel tab rereads on every visit. Scene
        /// reads only while its grid is empty. Dry Contact rereads the enable states on every visit
        /// and everything else only while its grid is empty.
        /// </summary>
        protected override void tbcDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tbcDevice.SelectedTab.Name)
            {
                case "tpChannel":
                    ChangeFormSize(new System.Drawing.Size(597, 470));
                    break;
                case "tpScene":
                    ChangeFormSize(new System.Drawing.Size(1009, 442));
                    break;
                case "tpDryContact":
                    ChangeFormSize(new System.Drawing.Size(1162, 485));
                    break;
            }
            base.tbcDevice_SelectedIndexChanged(sender, e);
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                switch (tbcDevice.SelectedTab.Name)
                {
                    #region 通道
                    case "tpChannel":
                        ReadAll_Relay();
                        break;
                    #endregion

                    #region 情景
                    case "tpScene":
                        if (dgvScene.Rows.Count == 0)
                        {
                            ReadAll_Scene();
                        }
                        break;
                    #endregion

                    #region Dry Contact
                    case "tpDryContact":
                        ReadDryContactStatus();
                        if (dgvDryContactInformation.Rows.Count == 0)
                        {
                            ReadAll();
                        }
                        break;
                        #endregion
                }
            }
        }

        #region 通道

        /// <summary>
        /// Zeroes the boxes first, so they show 0 if no 0xf04e reply arrives, then sends the
        /// request with no addtional bytes.
        /// </summary>
        void ReadSwitchingOn()
        {
            this.Cursor = Cursors.WaitCursor;
            nudSwitchingOn_1.Value = 0;
            nudSwitchingOn_2.Value = 0;
            nudSwitchingOn_3.Value = 0;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xf04d;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Same pattern; the 0xf040 reply fills the protection boxes.
        /// </summary>
        void ReadProtection()
        {
            this.Cursor = Cursors.WaitCursor;
            nudProtection_1.Value = 0;
            nudProtection_2.Value = 0;
            nudProtection_3.Value = 0;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xf03f;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Sends one request per relay, with byte 0 = relay 1 to 3, 200 ms apart. Each 0xf00f reply
        /// carries its relay number and fills both the Channel and Scene remark boxes.
        /// </summary>
        void ReadRemark_Relay()
        {
            this.Cursor = Cursors.WaitCursor;
            txtRemark_Relay_1.Text = "";
            txtRemark_Relay_2.Text = "";
            txtRemark_Relay_3.Text = "";

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xf00e;
            Variable.udpPackage.addtional = new byte[1];
            for (byte relayNO = 1; relayNO <= 3; relayNO++)
            {
                Variable.udpPackage.addtional[0] = relayNO;
                Variable.udpSocket.Send();
                Function.Delay(200);
            }
            this.Cursor = Cursors.Default;
        }
        void ReadAll_Relay()
        {
            ReadSwitchingOn();
            ReadProtection();
            ReadRemark_Relay();
        }
        void tsmRefresh_Relay_SwitchingOn_Click(object sender, EventArgs e)
        {
            ReadSwitchingOn();
        }
        void tsmRefresh_Relay_Protection_Click(object sender, EventArgs e)
        {
            ReadProtection();
        }
        void tsmRefresh_Relay_Remark_Click(object sender, EventArgs e)
        {
            ReadRemark_Relay();
        }
        void tsmRefresh_Relay_Click(object sender, EventArgs e)
        {
            ReadAll_Relay();
        }
        /// <summary>
        /// The boxes allow 0 to 25 in steps of 0.1. Multiplying by 10 gives a whole byte of 0 to
        /// 250, so 2.5 becomes 25, which the 0xf04e reply divides back. The 0xf050 reply reports
        /// the result.
        /// </summary>
        void btnSave_SwitchingOn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xf04f;
            Variable.udpPackage.addtional = new byte[3];
            Variable.udpPackage.addtional[0] = (byte)(nudSwitchingOn_1.Value * 10);
            Variable.udpPackage.addtional[1] = (byte)(nudSwitchingOn_2.Value * 10);
            Variable.udpPackage.addtional[2] = (byte)(nudSwitchingOn_3.Value * 10);
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// The protection boxes allow 0 to 60 in whole units and are sent unchanged. The 0xf042
        /// reply reports the result.
        /// </summary>
        void btnSave_Protection_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xf041;
            Variable.udpPackage.addtional = new byte[3];
            Variable.udpPackage.addtional[0] = (byte)nudProtection_1.Value;
            Variable.udpPackage.addtional[1] = (byte)nudProtection_2.Value;
            Variable.udpPackage.addtional[2] = (byte)nudProtection_3.Value;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 21 bytes: the relay number, then 20 remark bytes pre-filled with spaces. The text box's
        /// MaxLength of 20 keeps the ASCII copy inside them. There is no delay or wait cursor; the
        /// 0xf011 reply shows the message.
        /// </summary>
        void btnSave_Remark_Relay_1_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 0xf010;
            Variable.udpPackage.addtional[0] = 1;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20;
            }
            byte[] remarkByte = Encoding.ASCII.GetBytes(txtRemark_Relay_1.Text.Trim());
            Array.Copy(remarkByte, 0, Variable.udpPackage.addtional, 1, remarkByte.Length);
            Variable.udpSocket.Send();
        }
        /// <summary>
        /// Same as relay 1, with relay number 2 in byte 0.
        /// </summary>
        void btnSave_Remark_Relay_2_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 0xf010;
            Variable.udpPackage.addtional[0] = 2;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20;
            }
            byte[] remarkByte = Encoding.ASCII.GetBytes(txtRemark_Relay_2.Text.Trim());
            Array.Copy(remarkByte, 0, Variable.udpPackage.addtional, 1, remarkByte.Length);
            Variable.udpSocket.Send();
        }
        /// <summary>
        /// Same as relay 1, with relay number 3 in byte 0.
        /// </summary>
        void btnSave_Remark_Relay_3_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 0xf010;
            Variable.udpPackage.addtional[0] = 3;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20;
            }
            byte[] remarkByte = Encoding.ASCII.GetBytes(txtRemark_Relay_3.Text.Trim());
            Array.Copy(remarkByte, 0, Variable.udpPackage.addtional, 1, remarkByte.Length);
            Variable.udpSocket.Send();
        }

        #endregion

        #region 情景

        /// <summary>
        /// Runs on the first visit to the Scene tab. The relay remark read is included because its
        /// replies also fill the remark boxes beside the scene relay combos.
        /// </summary>
        void ReadAll_Scene()
        {
            ReadScene_Resume();
            ReadScene();
            ReadRemark_Relay();
        }
        /// <summary>
        /// Clears the grid and requests the remark and running time of each scene from
        /// nudSceneNO_From to nudSceneNO_To; the replies build and fill the rows. If From is above
        /// To, nothing is requested and the grid stays empty. Both boxes have a Maximum of 12,
        /// which keeps the byte counter from wrapping past 255.
        /// </summary>
        void ReadScene()
        {
            isRead = true;
            dgvScene.Rows.Clear();
            for (byte sceneNO = (byte)nudSceneNO_From.Value; sceneNO <= (byte)nudSceneNO_To.Value; sceneNO++)
            {
                ReadScene_Remark(sceneNO);
                ReadScene_RunningTime(sceneNO);
            }
            isRead = false;

            // Deselects then reselects the first row after isRead is cleared. This changes the
            // selection so the SelectionChanged handler, no longer blocked, can load that row's
            // relay states into the combos.
            if (dgvScene.Rows.Count > 0)
            {
                dgvScene.Rows[0].Selected = false;
                dgvScene.Rows[0].Selected = true;
            }
        }
        /// <summary>
        /// Sends 0xf024 with the constant 1 and the scene number. It is answered by 0xf025, which
        /// appends the row.
        /// </summary>
        void ReadScene_Remark(byte sceneNO)
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xf024;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpPackage.addtional[1] = sceneNO;
            Variable.udpSocket.Send();
            Function.Delay(300);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Sends 0x0000 with the same two bytes, answered by 0x0001. That handler only updates an
        /// existing row with the same scene number, so this request follows the remark request.
        /// </summary>
        void ReadScene_RunningTime(byte sceneNO)
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0x0000;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpPackage.addtional[1] = sceneNO;
            Variable.udpSocket.Send();
            Function.Delay(300);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Sends 0xf051 with no bytes; the 0xf052 reply sets the resume combo.
        /// </summary>
        void ReadScene_Resume()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xf051;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Sends 0xf055 with no bytes; the 0xf056 reply writes the stored scene number into
        /// txtSceneNO.
        /// </summary>
        void ReadScene_ResumeValue()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xf055;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Dry Contact

        /// <summary>
        /// Besides returning the type's display name, this appends the contact's rows to the dry
        /// contact grid and advances row. Type 0 gets an ON row and an OFF row with the same number
        /// and a 0:0 delay placeholder. Other types get one row with N/A status and delay. Codes
        /// not listed get an empty name.
        /// </summary>
        string GetDryContactType(byte type)
        {
            string typeName = string.Empty;
            switch (type)
            {
                case 0: typeName = "Mechanical Switch"; break;
                case 1: typeName = "Single On"; break;
                case 2: typeName = "Single Off"; break;
                case 3: typeName = "Single On/Off"; break;
                case 4: typeName = "Combination On"; break;
                case 5: typeName = "Combination Off"; break;
                case 6: typeName = "Combination On/Off"; break;
                case 255: typeName = "Invalid"; break;
            }

            if (type == 0)
            {
                //机械开关分 ON/OFF 两行
                dgvDryContactInformation.Rows.Add(2);
                DataGridViewRow dgvrOn = dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2];
                DataGridViewRow dgvrOff = dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1];

                dgvrOn.Cells["colNO"].Value = row;
                dgvrOn.Cells["colType_Value"].Value = type;
                dgvrOn.Cells["colType"].Value = typeName;
                dgvrOn.Cells["colMode"].Value = "N/A";
                dgvrOn.Cells["colStatus"].Value = "ON";
                dgvrOn.Cells["colDelay"].Value = "0:0";

                dgvrOff.Cells["colNO"].Value = row;
                dgvrOff.Cells["colType_Value"].Value = type;
                dgvrOff.Cells["colType"].Value = typeName;
                dgvrOff.Cells["colMode"].Value = "N/A";
                dgvrOff.Cells["colStatus"].Value = "OFF";
                dgvrOff.Cells["colDelay"].Value = "0:0";
            }
            else
            {
                dgvDryContactInformation.Rows.Add(1);
                DataGridViewRow dgvr = dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1];
                dgvr.Cells["colNO"].Value = row;
                dgvr.Cells["colType_Value"].Value = type;
                dgvr.Cells["colType"].Value = typeName;
                dgvr.Cells["colStatus"].Value = "N/A";
                dgvr.Cells["colDelay"].Value = "N/A";
            }
            row++;
            return typeName;
        }

        /// <summary>
        /// Values 0 to 30 are shown as Celsius; anything higher is shown plus one with F. So 25
        /// gives 25C(Temperature) and 70 gives 71F(Temperature).
        /// </summary>
        string GetTemperatureDesc(byte value)
        {
            if (value >= 0 && value <= 30)
            {
                return value.ToString() + "C(Temperature)";
            }
            return (value + 1).ToString() + "F(Temperature)";
        }

        /// <summary>
        /// Combines the two bytes into seconds, shown as minutes:seconds without padding. High 1
        /// and low 44 give 300 seconds, shown as 5:0.
        /// </summary>
        string GetRunningTimeDesc(byte high, byte low)
        {
            return ((high * 256 + low) / 60).ToString() + ":" + ((high * 256 + low) % 60).ToString() + "(Running time(mm:ss))";
        }

        /// <summary>
        /// Turns a command's raw type and parameter bytes into display text, using
        /// Function.GetKeyFunctionDesc for named value lists. Parameters the type does not use stay
        /// N/A. Type 255 is treated as 3, and types with no case keep N/A for all three parameters.
        /// </summary>
        void GetAddtionalDescription(byte type_Byte, byte parameter1_Byte, byte parameter2_Byte, byte parameter3_High_Byte, byte parameter3_Low_Byte, out string type, out string parameter1, out string parameter2, out string parameter3)
        {
            if (type_Byte == 255)
            {
                type_Byte = 3;
            }
            type = Function.GetKeyFunctionDesc("S-Wave", type_Byte);
            parameter1 = "N/A";
            parameter2 = "N/A";
            parameter3 = "N/A";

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
                    parameter3 = GetRunningTimeDesc(parameter3_High_Byte, parameter3_Low_Byte);
                    break;
                case 5:
                    parameter1 = "All areas";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                    break;
                case 6:
                    parameter1 = "All Channels";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    parameter3 = GetRunningTimeDesc(parameter3_High_Byte, parameter3_Low_Byte);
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
                    // For panel control, the meaning of parameter 2, and for some items parameter
                    // 3, depends on the item chosen in parameter 1.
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
                            parameter2 = GetTemperatureDesc(parameter2_Byte);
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
                    parameter3 = GetRunningTimeDesc(parameter3_High_Byte, parameter3_Low_Byte);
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
                            // Only for these two list or channel choices does parameter 3 carry a
                            // 16-bit number, high byte first.
                            if (parameter2_Byte == 3 || parameter2_Byte == 6)
                            {
                                parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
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
                                            // Maps 0 to 79 onto 100% to 0%: low byte 0 gives 100%,
                                            // 40 gives 49% and 79 gives 0%.
                                            parameter3 = "VOL: " + Math.Round((79.0 - parameter3_Low_Byte) / 79.0 * 100.0).ToString() + "%";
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
        /// Unticks all four boxes, then sends 0x0128; the 0x0129 reply ticks the ones the device
        /// reports. No delay follows this send.
        /// </summary>
        void ReadDryContactStatus()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;
                chkEnableDryContact1.CheckState = CheckState.Unchecked;
                chkEnableDryContact2.CheckState = CheckState.Unchecked;
                chkEnableDryContact3.CheckState = CheckState.Unchecked;
                chkEnableDryContact4.CheckState = CheckState.Unchecked;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x0128;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                this.Cursor = Cursors.Default;
            }
        }
        void btnSave_EnableDryContact_Click(object sender, EventArgs e)
        {
            WriteDryContactStatus();
        }
        /// <summary>
        /// Sends four bytes in contact order 1 to 4: 1 for a ticked box, 0 otherwise. The 0x012b
        /// reply reports success or failure.
        /// </summary>
        void WriteDryContactStatus()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x012a;
                Variable.udpPackage.addtional = new byte[4];
                Variable.udpPackage.addtional[0] = (byte)(chkEnableDryContact1.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[1] = (byte)(chkEnableDryContact2.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[2] = (byte)(chkEnableDryContact3.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[3] = (byte)(chkEnableDryContact4.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpSocket.Send();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Rebuilds the grid: numbering restarts at 1 and the rows are cleared before the 0xd205
        /// request. Its 0xd206 reply adds the rows through GetDryContactType. isScan stays set
        /// through the 200 ms wait.
        /// </summary>
        void ReadDryContactType()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;
                isScan = true;
                row = 1;
                dgvDryContactInformation.Rows.Clear();

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xd205;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(200);

                isScan = false;
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Blanks the mode column, then sends one request covering all contacts; the 0xd231 reply
        /// fills every row. Waits 500 ms.
        /// </summary>
        void ReadDryContactMode()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (DataGridViewRow dgvr in this.dgvDryContactInformation.Rows)
                {
                    dgvr.Cells["colMode"].Value = "";
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xd230;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(500);
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Sends one 0xd210 request per grid row. Byte 0 is the zero-based contact number; byte 1
        /// is the status, 0 for an OFF row and 1 for ON or N/A. A mechanical switch therefore gets
        /// two requests, one per state.
        /// </summary>
        void ReadDryContactRemark()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (DataGridViewRow dgvr in this.dgvDryContactInformation.Rows)
                {
                    dgvr.Cells["colRemark"].Value = "";
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xd210;
                Variable.udpPackage.addtional = new byte[2];
                foreach (DataGridViewRow dgvr in this.dgvDryContactInformation.Rows)
                {
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dgvr.Cells["colNO"].Value.ToString()) - 1);
                    Variable.udpPackage.addtional[1] = (byte)(dgvr.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1);
                    Variable.udpSocket.Send();
                    Function.Delay(200);
                }
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Only mechanical switch rows are sent, one request per ON or OFF row, 500 ms apart. The
        /// 0xd219 reply marks the other rows N/A.
        /// </summary>
        void ReadDryContactDelay()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (DataGridViewRow dgvr in this.dgvDryContactInformation.Rows)
                {
                    dgvr.Cells["colDelay"].Value = "";
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xd218;
                Variable.udpPackage.addtional = new byte[2];
                foreach (DataGridViewRow dgvr in this.dgvDryContactInformation.Rows)
                {
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dgvr.Cells["colNO"].Value.ToString()) - 1);
                    //只有机械开关有延时
                    if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0)
                    {
                        Variable.udpPackage.addtional[1] = (byte)(dgvr.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1);
                        Variable.udpSocket.Send();
                        Function.Delay(500);
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }
        void tsmRefresh_EnableDryContact_Click(object sender, EventArgs e)
        {
            ReadDryContactStatus();
        }
        void tsmRefresh_DryContact_Mode_Click(object sender, EventArgs e)
        {
            ReadDryContactMode();
        }
        void tsmRefresh_DryContact_Remark_Click(object sender, EventArgs e)
        {
            ReadDryContactRemark();
        }
        void tsmRefresh_DryContact_Delay_Click(object sender, EventArgs e)
        {
            ReadDryContactDelay();
        }
        void tsmRefresh_CommandsOfCurrentDryContact_Click(object sender, EventArgs e)
        {
            ReadCommandsOfCurrentDryContact();
        }
        void tsmRefresh_All_DryContact_Click(object sender, EventArgs e)
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                ReadAll();
            }
        }
        /// <summary>
        /// Order matters: the type read rebuilds the rows that the mode, remark, delay and command
        /// reads then walk through or look up.
        /// </summary>
        void ReadAll()
        {
            ReadDryContactStatus();
            ReadDryContactType();
            ReadDryContactMode();
            ReadDryContactRemark();
            ReadDryContactDelay();
            ReadCommandsOfCurrentDryContact();
        }
        void dgvDryContactInformation_SelectionChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Ignored while the grid is being rebuilt.
        /// </summary>
        void dgvDryContactInformation_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }
        /// <summary>
        /// Requests the commands of the contact in the current row. Byte 0 is the zero-based
        /// contact, byte 1 the status (1 unless the row is a mechanical switch's OFF row), and byte
        /// 2 the zero-based command number. One 0xd21c goes out per command in the range, 500 ms
        /// apart, and each 0xd21d reply adds a row. Example: From 2, To 4 sends command bytes 1, 2
        /// and 3.
        /// </summary>
        void ReadCommandsOfCurrentDryContact()
        {
            // No current row, or a row without a type value, leaves nothing to ask for.
            if (dgvDryContactInformation.CurrentRow == null || dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value == null)
            {
                return;
            }

            int type = int.Parse(dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value.ToString());
            byte dryContactNO = (byte)(byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1);

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xd21c;
            Variable.udpPackage.addtional = new byte[3];
            Variable.udpPackage.addtional[0] = dryContactNO;
            Variable.udpPackage.addtional[1] = 1;

            switch (type)
            {
                // Mechanical switches and types 4 to 6 allow a range, and a To of 1 is widened to
                // 3. Types 1 to 3 are fixed to command 1 with the boxes locked. Type 255 only
                // clears the list. Other types leave the boxes as they are.
                case 0:
                    if (dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF")
                    {
                        Variable.udpPackage.addtional[1] = 0;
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

            // Empty boxes count as 1, and a From above To resets both to 1, so the loop below
            // always sends at least one request.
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
            int commandFrom = int.Parse(txtCommand_From.Text);
            int commandTo = int.Parse(txtCommand_To.Text);

            dgvCommandsOfCurrentDryContact.Rows.Clear();
            this.Cursor = Cursors.WaitCursor;
            for (int commandNO = commandFrom; commandNO <= commandTo; commandNO++)
            {
                Variable.udpPackage.addtional[2] = (byte)(commandNO - 1);
                Variable.udpSocket.Send();
                Function.Delay(500);
            }
            this.Cursor = Cursors.Default;
        }
        void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }
        /// <summary>
        /// Opens the type editor on the grid as a modal dialog, then rereads everything, since a
        /// type change can change how many rows a contact has. The check button only acts as a
        /// trigger: it is shown red while the dialog is open and unchecked afterwards. With an
        /// empty grid it only unchecks.
        /// </summary>
        void chkType_Click(object sender, EventArgs e)
        {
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
        /// Same pattern for modes; afterwards only the mode column is reread.
        /// </summary>
        void chkMode_Click(object sender, EventArgs e)
        {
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
        /// Same pattern for remarks; afterwards only the remark column is reread.
        /// </summary>
        void chkRemark_Click(object sender, EventArgs e)
        {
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
        /// Same pattern for delays; afterwards only the delays of mechanical switch rows are
        /// reread.
        /// </summary>
        void chkDelay_Click(object sender, EventArgs e)
        {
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
        /// <summary>
        /// Opens the command editor for the selected contact, passing the zero-based contact number
        /// and the selected row's status (0 for OFF, otherwise 1). Reloads the commands afterwards.
        /// </summary>
        void dgvCommandsOfCurrentDryContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && dgvCommandsOfCurrentDryContact.Rows.Count > 0)
            {
                byte dryContactNO = (byte)(byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1);
                byte status = (byte)(dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1);
                frmSWave_Commands_Settings frm = new frmSWave_Commands_Settings(dgvCommandsOfCurrentDryContact, dryContactNO, status);
                frm.ShowDialog();
                ReadCommandsOfCurrentDryContact();
            }
        }

        #endregion
    }
}
