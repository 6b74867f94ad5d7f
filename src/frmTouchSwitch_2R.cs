/*
 * Configures a two-relay touch switch device from a Windows Forms window with three device tabs:
 * relay channel settings, scenes, and dry contacts. Every read or write fills the shared
 * Variable.udpPackage (subnet, device, operation code, payload), calls Variable.udpSocket.Send and
 * usually calls Function.Delay before the next step. Replies arrive through _OnDataArrival, which
 * switches on the operation code and writes into the grids, combo boxes and text boxes. Scene rows
 * and dry contact rows are built from replies, so later replies that look rows up by number only
 * land once those rows exist. The flags isRead, isScan and modify, plus dgvr_Saved and row, carry
 * state between the request methods, the UI handlers and the reply handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Products
{
    /// <summary>
    /// Device form built on BaseForm_General, which supplies tbcDevice, tpGeneral, BaseInit,
    /// InitDeviceList and the tab and reply hooks that this class overrides to add the Channel,
    /// Scene and Dry Contact tabs.
    /// </summary>
    public class frmTouchSwitch_2R : BaseForm_General
    {
        /// <summary>
        /// True while ReadScene rebuilds the scene grid; the combo, selection and cell-change
        /// handlers check it and do nothing while it is set, so rows filled during a read are not
        /// marked as modified or copied into SceneInfo.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Current scene edit mode: "Scene Remark", "Scene Running Time" or empty.
        /// dgvScene_CellClick only shows the time picker in the running-time mode, and
        /// btnSave_Scene_Modification_Click picks its send path from it.
        /// </summary>
        private string modify = string.Empty;
        /// <summary>
        /// Last scene row sent with operation code 8; the reply handler for code 9 updates this
        /// row's Tag and status. It stays null until a save, and the reply is ignored while it is
        /// null.
        /// </summary>
        private DataGridViewRow dgvr_Saved = null;
        /// <summary>
        /// Row number given to the next dry contact row by GetDryContactType; ReadDryContactType
        /// resets it to 1 before asking for types, and each type reply byte moves it on by one.
        /// </summary>
        private int row = 0;
        /// <summary>
        /// True while ReadDryContactType runs; the grid click and Confirm handlers skip the command
        /// read while it is set, because the dry contact rows are being cleared and rebuilt.
        /// </summary>
        private bool isScan = false;

        /// <summary>
        /// Attaches every handler here rather than in InitializeComponent, so the designer code
        /// holds only layout; InitializeComponent must run first so the controls exist.
        /// </summary>
        public frmTouchSwitch_2R()
        {
            InitializeComponent();

            Load += frmTouchSwitch_2R_Load;

            tsmRefresh_Relay_SwitchingOn.Click += tsmRefresh_Relay_SwitchingOn_Click;
            tsmRefresh_Relay_Protection.Click += tsmRefresh_Relay_Protection_Click;
            tsmRefresh_Relay_Remark.Click += tsmRefresh_Relay_Remark_Click;
            tsmRefresh_Relay.Click += tsmRefresh_Relay_Click;

            // The two relay buttons of each pair share one handler, and that handler always sends
            // the values of both relays together.
            btnSave_SwitchingOn_1.Click += btnSave_SwitchingOn_Click;
            btnSave_SwitchingOn_2.Click += btnSave_SwitchingOn_Click;
            btnSave_Protection_1.Click += btnSave_Protection_Click;
            btnSave_Protection_2.Click += btnSave_Protection_Click;
            btnSave_Remark_Relay_1.Click += btnSave_Remark_Relay_1_Click;
            btnSave_Remark_Relay_2.Click += btnSave_Remark_Relay_2_Click;

            dgvScene.SelectionChanged += dgvScene_SelectionChanged;
            btnRead_Scene.Click += btnRead_Scene_Click;
            cboScene_Resume.SelectedIndexChanged += cboScene_Resume_SelectedIndexChanged;
            btnSave_Scene_Resume.Click += btnSave_Scene_Resume_Click;

            //Scene - Intensity
            btnSave_Scene_Relay_ONOFFStatus_1.Click += btnSave_Scene_Intensity_ONOFFStatus_Click;
            btnSave_Scene_Relay_ONOFFStatus_2.Click += btnSave_Scene_Intensity_ONOFFStatus_Click;

            //Scene Modification
            btnModify_Scene_Remark.Click += btnModify_Scene_Remark_Click;
            btnModify_Scene_RunningTime.Click += btnModify_Scene_RunningTime_Click;
            btnSave_Scene_Modification.Click += btnSave_Scene_Modification_Click;
            btnCancel_Scene_Modification.Click += btnCancel_Scene_Modification_Click;

            // CellValueChanged marks edited scene rows; CellClick and CellLeave show and hide the
            // running-time picker overlay.
            dgvScene.CellValueChanged += dgvScene_CellValueChanged;
            dgvScene.CellClick += dgvScene_CellClick;
            dgvScene.CellLeave += dgvScene_CellLeave;

            cboScene_Relay_ONOFFStatus_1.SelectedIndexChanged += cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged;
            cboScene_Relay_ONOFFStatus_2.SelectedIndexChanged += cboScene_Relay_ONOFFStatus_2_SelectedIndexChanged;

            //S-Wave
            txtCommand_From.KeyPress += Function.OnlyInputFigure;
            txtCommand_To.KeyPress += Function.OnlyInputFigure;

            btnSave_EnableDryContact.Click += btnSave_EnableDryContact_Click;

            tsmRefresh_EnableDryContact.Click += tsmRefresh_EnableDryContact_Click;
            tsmRefresh_DryContact_Mode.Click += tsmRefresh_DryContact_Mode_Click;
            tsmRefresh_DryContact_Remark.Click += tsmRefresh_DryContact_Remark_Click;
            tsmRefresh_DryContact_Delay.Click += tsmRefresh_DryContact_Delay_Click;
            tsmRefresh_CommandsOfCurrentDryContact.Click += tsmRefresh_CommandsOfCurrentDryContact_Click;
            tsmRefresh_All_DryContact.Click += tsmRefresh_All_DryContact_Click;

            dgvDryContactInformation.SelectionChanged += dgvDryContactInformation_SelectionChanged;
            dgvDryContactInformation.Click += dgvDryContactInformation_Click;
            btnConfirm.Click += btnConfirm_Click;
            chkType.Click += chkType_Click;
            chkMode.Click += chkMode_Click;
            chkRemark.Click += chkRemark_Click;
            chkDelay.Click += chkDelay_Click;
            dgvCommandsOfCurrentDryContact.CellDoubleClick += dgvCommandsOfCurrentDryContact_CellDoubleClick;
        }

        #region Scene
        /// <summary>
        /// Scratch copy of a scene row's Tag. SceneInfo is a struct, so each handler unboxes a
        /// copy, changes it and writes it back to Tag; without the write-back the byte fields in
        /// Tag stay unchanged.
        /// </summary>
        SceneInfo sceneInfo;

        /// <summary>
        /// Stores the chosen relay 1 state of the current scene into its Tag, so a later
        /// running-time save and the cancel path send or restore the same state.
        /// </summary>
        private void cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    // Index 0 (OFF) is stored as 0 and index 1 (ON) as 100; the reverse path
                    // divides by 100, so 100 / 100 = 1 selects ON again.
                    sceneInfo.onoffStatus[0] = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }

        /// <summary>
        /// Same as the relay 1 handler, for the second relay's slot onoffStatus[1].
        /// </summary>
        private void cboScene_Relay_ONOFFStatus_2_SelectedIndexChanged(object sender, EventArgs e)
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
        /// Hides the running-time picker whenever focus leaves a scene cell, so the overlay never
        /// stays over a row it no longer edits.
        /// </summary>
        private void dgvScene_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            date.Visible = false;
        }

        /// <summary>
        /// In running-time edit mode, a click on column 2 (colScene_RunningTime) lays the
        /// DateTimePicker over that cell; in any other mode or column nothing happens. RowIndex -1
        /// is the header row and is skipped.
        /// </summary>
        private void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Rectangle dateTimePickerLocation = dgvScene.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

            switch (modify)
            {
                case "Scene Running Time":
                    if (e.ColumnIndex == 2 && e.RowIndex != -1)
                    {
                        // The picker takes the cell's display rectangle, one pixel lower, so it
                        // covers the cell exactly.
                        date.Top = dateTimePickerLocation.Top + 1;
                        date.Left = dateTimePickerLocation.Left;
                        date.Height = dateTimePickerLocation.Height;
                        date.Width = dateTimePickerLocation.Width;

                        // Making the grid the parent lets the cell coordinates from
                        // GetCellDisplayRectangle be used as-is.
                        date.Parent = dgvScene;

                        date.Format = DateTimePickerFormat.Custom;
                        date.CustomFormat = "mm:ss";
                        date.ShowUpDown = true;

                        date.Visible = true;
                        // The cell holds "mm:ss", so prefixing "00:" parses it as
                        // hours:minutes:seconds with zero hours.
                        // An empty cell, or one past 59:59, starts the picker at 00:00.
                        DateTime parsedTime;
                        date.Value = DateTime.TryParse("00:" + Convert.ToString(dgvScene.CurrentCell.Value), out parsedTime) ? parsedTime : DateTime.Today;

                        date.ValueChanged += date_ValueChanged;
                        // Calling the handler once right away writes the picker's starting value
                        // into the cell, so the cell and the picker agree before any change.
                        date_ValueChanged(null, null);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Single picker reused for every running-time cell; it is created once with the form and
        /// is not part of the designer layout.
        /// </summary>
        private DateTimePicker date = new DateTimePicker();

        /// <summary>
        /// Writes the picker back as zero-padded minutes and seconds, for example 1 minute 5
        /// seconds as "01:05"; the hour part of the DateTime is dropped, which keeps the cell
        /// within 00:00 to 59:59.
        /// </summary>
        private void date_ValueChanged(object sender, EventArgs e)
        {
            dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value = date.Value.Minute.ToString("00") + ":" + date.Value.Second.ToString("00");
        }

        /// <summary>
        /// Columns 1 and 2 are colScene_Remark and colScene_RunningTime; a change to either sets
        /// the row to modified (picModify image, status value 1). The save loops send only rows
        /// whose status value is above 0.
        /// </summary>
        private void dgvScene_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!isRead)
            {
                if (e.RowIndex != -1 && (e.ColumnIndex == 1 || e.ColumnIndex == 2))
                {
                    dgvScene.Rows[e.RowIndex].Cells["colScene_Status"].Value = picModify.Image;
                    dgvScene.Rows[e.RowIndex].Cells["colScene_StatusValue"].Value = 1;
                }
            }
        }

        /// <summary>
        /// Leaves either edit mode and rebuilds every row's remark and running time from its Tag,
        /// which holds the last values the device confirmed or reported.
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

            foreach (DataGridViewRow item in dgvScene.Rows)
            {
                sceneInfo = (SceneInfo)item.Tag;
                // The remark and time cells are reset before the status cells because writing them
                // raises CellValueChanged, which marks the row modified; setting the status last
                // leaves it normal.
                item.Cells["colScene_Remark"].Value = sceneInfo.remark;
                // Running time is stored as seconds split into a high and low byte. For high 1 and
                // low 44: 1 * 256 + 44 = 300 seconds, 300 / 60 = 5 and 300 % 60 = 0, shown as
                // "05:00".
                item.Cells["colScene_RunningTime"].Value = ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) / 60).ToString("00") + ":" + ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) % 60).ToString("00");
                item.Cells["colScene_Status"].Value = picNormal.Image;
                item.Cells["colScene_StatusValue"].Value = 0;
            }

            // Puts the relay combos back to the stored states of the current row; a stored 100
            // gives index 1 (ON), 0 gives index 0 (OFF).
            if (dgvScene.CurrentRow != null)
            {
                sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                cboScene_Relay_ONOFFStatus_1.SelectedIndex = sceneInfo.onoffStatus[0] / 100;
                cboScene_Relay_ONOFFStatus_2.SelectedIndex = sceneInfo.onoffStatus[1] / 100;
            }
        }

        /// <summary>
        /// Sends every modified scene row in the mode chosen by modify. Remark mode sends operation
        /// code 61478 per row; running-time mode sends operation code 8 with time and both relay
        /// states. With no mode set it returns and leaves the buttons as they are.
        /// </summary>
        private void btnSave_Scene_Modification_Click(object sender, EventArgs e)
        {
            // The first payload byte is always 1 here, the same value the scene read requests send
            // as their first byte.
            byte subnetID = 1;
            byte sceneNO = 0;
            DataGridViewRow dgvr;

            switch (modify)
            {
                case "Scene Remark":
                    this.Cursor = Cursors.WaitCursor;

                    foreach (DataGridViewRow item in dgvScene.Rows)
                    {
                        dgvr = item;

                        // The cell holds the byte boxed from the reply's addtional[1], so the
                        // unboxing cast to byte works; any other stored type would throw here.
                        sceneNO = (byte)dgvr.Cells["colScene_NO"].Value;
                        // Only rows with status value 1 (edited) or 2 (failed save) are sent; rows
                        // at 0 are skipped.
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            string str = dgvr.Cells["colScene_Remark"].Value.ToString().Trim();

                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 61478;

                            // Payload is 22 bytes: the value 1, the scene number, then 20 bytes of
                            // remark text padded with 0x20. The remark column's MaxInputLength of
                            // 20 keeps the ASCII text within those 20 bytes.
                            Variable.udpPackage.addtional = new byte[22];
                            Variable.udpPackage.addtional[0] = subnetID;
                            Variable.udpPackage.addtional[1] = sceneNO;
                            for (int i = 2; i < 22; i++) { Variable.udpPackage.addtional[i] = 0x20; }

                            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(str.Trim());
                            Array.Copy(buffer, 0, Variable.udpPackage.addtional, 2, buffer.Length);

                            Variable.udpSocket.Send();

                            // Each remark send is followed by a pause so requests go out one at a
                            // time; the reply with code 61479 then clears the row's status.
                            Function.Delay(200);
                        }
                    }
                    break;
                case "Scene Running Time":
                    // Cleared at the start so that clicks on the grid during the save no longer
                    // open the picker.
                    modify = string.Empty;

                    this.Cursor = Cursors.WaitCursor;

                    dgvr_Saved = null;

                    foreach (DataGridViewRow item in dgvScene.Rows)
                    {
                        dgvr = item;
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            // Deselecting and reselecting highlights the row being sent, so the
                            // user can follow progress through the grid.
                            dgvr.Selected = false;
                            dgvr.Selected = true;

                            // Remembered so the reply with code 9 knows which row to update; with
                            // several modified rows, the reply uses whatever row and time these
                            // fields hold when it is handled.
                            dgvr_Saved = dgvr;

                            sceneInfo = (SceneInfo)dgvr.Tag;

                            sceneNO = sceneInfo.sceneNO;

                            byte onoffStatus1 = sceneInfo.onoffStatus[0];
                            byte onoffStatus2 = sceneInfo.onoffStatus[1];

                            // A null cell is sent as "00:00"; any other value must be "mm:ss" or
                            // int.Parse throws.
                            string str_Time = dgvr.Cells["colScene_RunningTime"].Value == null ? "00:00" : dgvr.Cells["colScene_RunningTime"].Value.ToString();
                            string[] strArray = str_Time.Split(':');
                            // For "05:00": 5 * 60 + 0 = 300 seconds, then high = 300 / 256 = 1 and
                            // low = 300 % 256 = 44. The largest picker value, 59:59, is 3599
                            // seconds, high 14, low 15.
                            int value_Time = int.Parse(strArray[0]) * 60 + int.Parse(strArray[1]);
                            byte high_Time = (byte)(value_Time / 256);
                            byte low_Time = (byte)(value_Time % 256);

                            // Kept so the reply handler for code 9 can copy the time into the
                            // row's Tag once the device confirms.
                            running_High_Saved = high_Time;
                            running_Low_Saved = low_Time;

                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 8;
                            // Payload of 6 bytes: the value 1, scene number, time high, time low,
                            // relay 1 state and relay 2 state, each state 0 or 100 as taken from
                            // the Tag.
                            Variable.udpPackage.addtional = new byte[6];
                            Variable.udpPackage.addtional[0] = subnetID;
                            Variable.udpPackage.addtional[1] = sceneNO;
                            Variable.udpPackage.addtional[2] = high_Time;
                            Variable.udpPackage.addtional[3] = low_Time;
                            Variable.udpPackage.addtional[4] = onoffStatus1;
                            Variable.udpPackage.addtional[5] = onoffStatus2;
                            Variable.udpSocket.Send();

                            Function.Delay(300);
                        }
                    }

                    this.Cursor = Cursors.Default;

                    btnModify_Scene_Remark.Enabled = true;
                    btnModify_Scene_RunningTime.Enabled = true;
                    btnModify_Scene_Remark.Visible = true;
                    btnModify_Scene_RunningTime.Visible = true;
                    btnSave_Scene_Modification.Visible = false;
                    btnCancel_Scene_Modification.Visible = false;
                    // Running-time mode returns here and skips the shared tail below, because it
                    // has already restored the buttons and modify.
                    return;
                default:
                    return;
            }

            // Reached only after a remark save: restores the Modify buttons and makes the remark
            // column read-only again.
            btnModify_Scene_Remark.Enabled = true;
            btnModify_Scene_RunningTime.Enabled = true;
            btnModify_Scene_Remark.Visible = true;
            btnModify_Scene_RunningTime.Visible = true;
            btnSave_Scene_Modification.Visible = false;
            btnCancel_Scene_Modification.Visible = false;

            dgvScene.Columns["colScene_Remark"].ReadOnly = true;
            
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Enters running-time edit mode: locks the remark button, swaps this button for Save and
        /// Cancel, and leaves the time column read-only because edits go through the picker.
        /// </summary>
        private void btnModify_Scene_RunningTime_Click(object sender, EventArgs e)
        {
            modify = "Scene Running Time";

            btnModify_Scene_Remark.Enabled = false;
            btnModify_Scene_RunningTime.Visible = false;
            btnSave_Scene_Modification.Visible = true;
            btnCancel_Scene_Modification.Visible = true;

            // Save takes this button's place and Cancel sits 6 pixels to its right, so both appear
            // where the chosen Modify button was.
            btnSave_Scene_Modification.Left = btnModify_Scene_RunningTime.Left;
            btnCancel_Scene_Modification.Left = btnSave_Scene_Modification.Left + btnSave_Scene_Modification.Width + 6;
        }

        /// <summary>
        /// Enters remark edit mode: locks the running-time button, swaps this button for Save and
        /// Cancel, and opens the remark column for typing.
        /// </summary>
        private void btnModify_Scene_Remark_Click(object sender, EventArgs e)
        {
            modify = "Scene Remark";

            btnModify_Scene_RunningTime.Enabled = false;
            btnModify_Scene_Remark.Visible = false;
            btnSave_Scene_Modification.Visible = true;
            btnCancel_Scene_Modification.Visible = true;

            btnSave_Scene_Modification.Left = btnModify_Scene_Remark.Left;
            btnCancel_Scene_Modification.Left = btnSave_Scene_Modification.Left + btnSave_Scene_Modification.Width + 6;


            // The only place the remark column becomes writable; Cancel and the remark save set it
            // back to read-only.
            dgvScene.Columns["colScene_Remark"].ReadOnly = false;
        }

        /// <summary>
        /// Time bytes from the last scene save, held until the reply with code 9 confirms it and
        /// copies them into the saved row's Tag.
        /// </summary>
        byte running_High_Saved = 0;
        byte running_Low_Saved = 0;
        /// <summary>
        /// Sends the current scene's relay states from the two combos together with its running
        /// time, using the same 6-byte code 8 payload as the running-time save. Both relay Save
        /// buttons land here and always send both states.
        /// </summary>
        private void btnSave_Scene_Intensity_ONOFFStatus_Click(object sender, EventArgs e)
        {
            if (dgvScene.CurrentRow != null)
            {
                dgvr_Saved = dgvScene.CurrentRow;

                byte subnetID = 1;
                // Scene number comes from the grid cell, not from the Tag, so it matches the row
                // the user sees selected.
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;

                // Combo index times 100: OFF sends 0, ON sends 100, the same scale as the Tag.
                byte onoffStatus1 = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);

                byte onoffStatus2 = (byte)(cboScene_Relay_ONOFFStatus_2.SelectedIndex * 100);

                // An empty or null time cell is sent as "00:00" (0 seconds); otherwise the "mm:ss"
                // text is split the same way as in the modification save.
                string str_Time = string.IsNullOrEmpty(Convert.ToString(dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value)) ? "00:00" : dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value.ToString();
                string[] strArray = str_Time.Split(':');
                int value_Time = int.Parse(strArray[0]) * 60 + int.Parse(strArray[1]);
                byte high_Time = (byte)(value_Time / 256);
                byte low_Time = (byte)(value_Time % 256);

                running_High_Saved = high_Time;
                running_Low_Saved = low_Time;

                this.Cursor = Cursors.WaitCursor;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 8;
                Variable.udpPackage.addtional = new byte[6];
                Variable.udpPackage.addtional[0] = subnetID;
                Variable.udpPackage.addtional[1] = sceneNO;
                Variable.udpPackage.addtional[2] = high_Time;
                Variable.udpPackage.addtional[3] = low_Time;
                Variable.udpPackage.addtional[4] = onoffStatus1;
                Variable.udpPackage.addtional[5] = onoffStatus2;
                // No pause follows this send; the reply with code 9 updates dgvr_Saved when it
                // arrives.
                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Index 0 sends 0xFF alone. Index 1 sends 0x01, then the scene number with operation
        /// 61527. txtSceneNO must then hold a number from 0 to 255, or nothing is sent.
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
            Variable.udpPackage.operateCode = 61523;

            Variable.udpPackage.addtional = new byte[1];
            if (cboScene_Resume.SelectedIndex == 0)
            {
                Variable.udpPackage.addtional[0] = 0xFF;
            }
            else
            {
                Variable.udpPackage.addtional[0] = 0x01;
            }

            Variable.udpSocket.Send();

            // Pause between the mode write and the scene-number write, so the two requests go out
            // one after the other.
            Function.Delay(200);

            if (cboScene_Resume.SelectedIndex == 1)
            {
                Variable.udpPackage.operateCode = 61527;

                Variable.udpPackage.addtional = new byte[1];
                Variable.udpPackage.addtional[0] = resumeSceneNO;

                Variable.udpSocket.Send();

                Function.Delay(200);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Index 0 shows "N/A" and locks the scene number box; index 1 opens the box and asks the
        /// device for the stored scene number.
        /// </summary>
        private void cboScene_Resume_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboScene_Resume.SelectedIndex == 0)
            {
                txtSceneNO.Text = "N/A";
                txtSceneNO.ReadOnly = true;
                txtSceneNO.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Info);
            }
            else
            {
                // Sends code 61525; the reply with code 61526 writes the stored scene number into
                // txtSceneNO. A reply with code 61522 that selects index 1 leads through this
                // handler to the same read.
                ReadScene_ResumeValue();
                txtSceneNO.ReadOnly = false;
                txtSceneNO.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
            }
        }

        /// <summary>
        /// Rebuilds the scene grid for the From and To range currently set.
        /// </summary>
        private void btnRead_Scene_Click(object sender, EventArgs e)
        {
            ReadScene();
        }

        /// <summary>
        /// Shows the selected scene's relay states in the two combos and enables them only for
        /// scenes other than number 0.
        /// </summary>
        private void dgvScene_SelectionChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                // Reads CurrentRow before the null test below, so this handler expects a current
                // row whenever it runs with isRead false.
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;

                // Scene number 0 locks both relay combos and their Save buttons; scenes 1 and up
                // unlock them.
                if (sceneNO == 0)
                {
                    cboScene_Relay_ONOFFStatus_1.Enabled = false;
                    btnSave_Scene_Relay_ONOFFStatus_1.Enabled = false;
                    cboScene_Relay_ONOFFStatus_2.Enabled = false;
                    btnSave_Scene_Relay_ONOFFStatus_2.Enabled = false;
                }
                else
                {
                    cboScene_Relay_ONOFFStatus_1.Enabled = true;
                    btnSave_Scene_Relay_ONOFFStatus_1.Enabled = true;
                    cboScene_Relay_ONOFFStatus_2.Enabled = true;
                    btnSave_Scene_Relay_ONOFFStatus_2.Enabled = true;
                }

                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;

                    // The item check keeps SelectedIndex from being set on a list with no items,
                    // which would throw.
                    if (cboScene_Relay_ONOFFStatus_1.Items.Count > 0)
                    {
                        // Any nonzero stored state selects ON; setting the index raises the combo
                        // handler, which writes 0 or 100 back to the Tag.
                        cboScene_Relay_ONOFFStatus_1.SelectedIndex = sceneInfo.onoffStatus[0] == 0 ? 0 : 1;
                    }
                    if (cboScene_Relay_ONOFFStatus_2.Items.Count > 0)
                    {
                        cboScene_Relay_ONOFFStatus_2.SelectedIndex = sceneInfo.onoffStatus[1] == 0 ? 0 : 1;
                    }
                }
            }
        }
        #endregion

        #region Form Event

        /// <summary>
        /// Sets the device type before BaseInit, then fills the combos; the item checks elsewhere
        /// cover replies that come before the items are added.
        /// </summary>
        private void frmTouchSwitch_2R_Load(object sender, EventArgs e)
        {
            Variable.udpSocket.deviceType = 2054;
            BaseInit();
            InitDeviceList();
            // Resume index 0 and 1 carry meaning: the resume save and the reply with code 61522
            // both rely on this order.
            cboScene_Resume.Items.Add("Resume the same scene as before power off");
            cboScene_Resume.Items.Add("Specify Scene NO.");
            // OFF must stay at index 0 and ON at index 1, because the state is stored and sent as
            // index * 100.
            cboScene_Relay_ONOFFStatus_1.Items.Add("OFF");
            cboScene_Relay_ONOFFStatus_1.Items.Add("ON");
            cboScene_Relay_ONOFFStatus_2.Items.Add("OFF");
            cboScene_Relay_ONOFFStatus_2.Items.Add("ON");
        }

        /// <summary>
        /// Resizes the form for the chosen tab, lets the base class handle the change, then reads
        /// the tab's data from the device if a subnet and device are set.
        /// </summary>
        protected override void tbcDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tbcDevice.SelectedTab.Name)
            {
                case "tpChannel":
                    ChangeFormSize(new Size(597, 342));
                    break;
                case "tpScene":
                    ChangeFormSize(new Size(1009, 341));
                    break;
                case "tpDryContact":
                    ChangeFormSize(new Size(1162, 485));
                    break;

                default:
                    break;
            }

            // The base handler runs after the resize and before any read; reads are skipped while
            // either ID is 0.
            base.tbcDevice_SelectedIndexChanged(sender, e);
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                switch (tbcDevice.SelectedTab.Name)
                {
                    case "tpChannel":
                        ReadAll_Relay();
                        break;
                    case "tpScene":
                        // The scene tab reads only when the grid is empty, so returning to the tab
                        // keeps the rows and any unsaved edits.
                        if (dgvScene.Rows.Count == 0)
                        {
                            ReadAll_Scene();
                        }
                        break;
                    case "tpDryContact":
                        // Dry contact enable states are read on every visit; the full dry contact
                        // read runs only when the information grid is empty.
                        ReadDryContactStatus();
                        if (dgvDryContactInformation.Rows.Count == 0)
                        {
                            ReadAll();
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Handles replies from the device. The base class sees each reply first, then the
        /// operation code picks the handler; codes not listed are ignored. Most handlers read
        /// addtional by fixed offsets and take their lengths from lenOfAddtional.
        /// </summary>
        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);

            // Shared by the text replies: characters are appended one byte at a time, skipping
            // bytes of 255, then trimmed.
            string str = string.Empty;
            string strScene_RunningTime = string.Empty;

            switch (operateCode)
            {
                #region Relay

                case 61518:
                    // Each byte is tenths of a second, so 25 shows as 2.5; the save path
                    // multiplies by 10 to send it back.
                    nudSwitchingOn_1.Value = (decimal)(addtional[0] / 10.0);
                    nudSwitchingOn_2.Value = (decimal)(addtional[1] / 10.0);
                    break;

                case 61520:
                    // A first byte of 248 is taken as success and shows a message; any other value
                    // is ignored silently.
                    if (addtional[0] == 248)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;

                case 61504:
                    //Relay - 1
                    nudProtection_1.Value = (decimal)addtional[0];
                    //Relay - 2
                    nudProtection_2.Value = (decimal)addtional[1];
                    break;

                case 61506:
                    if (addtional[0] == 248)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;

                case 61455:
                    #region Relay Remark
                    // Relay remark reply: byte 0 is the relay number, bytes 1 onward are the text;
                    // bytes of 255 are left out before trimming.
                    for (int i = 1; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 255)
                        {
                            str += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                        }
                    }
                    str = str.Trim();
                    // Relay 1 and 2 each fill both their Channel-tab box and the read-only copy on
                    // the Scene tab; other relay numbers are ignored.
                    switch (addtional[0])
                    {
                        case 1:
                            txtRemark_Relay_1.Text = str;
                            txtScene_Relay_Remark_1.Text = str;
                            break;
                        case 2:
                            txtRemark_Relay_2.Text = str;
                            txtScene_Relay_Remark_2.Text = str;
                            break;
                    }
                    #endregion
                    break;

                case 61457:
                    // Shows the message for any reply with this code, without checking a status
                    // byte.
                    MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                #endregion

                #region Scene

                case 61477:
                    #region Scene Remark
                    // Scene remark reply: byte 1 is the scene number and the text starts at byte
                    // 2. Each reply appends one new row, so this reply must come before the
                    // running-time reply for the same scene.
                    for (int i = 2; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 255)
                        {
                            str += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                        }
                    }
                    str = str.Trim();

                    // Running time starts empty and status at normal (0); the running-time reply
                    // fills the time later.
                    dgvScene.Rows.Add();
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_NO"].Value = addtional[1];
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Remark"].Value = str;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_RunningTime"].Value = "";
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Status"].Value = picNormal.Image;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_StatusValue"].Value = 0;

                    // Each new row gets its own SceneInfo with a fresh two-byte onoffStatus array,
                    // both relays OFF and time 0 until the running-time reply arrives.
                    sceneInfo = new SceneInfo();
                    sceneInfo.onoffStatus = new byte[2];
                    sceneInfo.sceneNO = addtional[1];
                    sceneInfo.remark = str;
                    sceneInfo.runningTime_High = 0;
                    sceneInfo.runningTime_Low = 0;
                    sceneInfo.onoffStatus[0] = 0;
                    sceneInfo.onoffStatus[1] = 0;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Tag = sceneInfo;
                    // Selecting each row as it arrives leaves the last row of the read selected
                    // until ReadScene reselects row 0.
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Selected = true;
                    #endregion
                    break;

                // Scene running-time reply: byte 1 is the scene number, bytes 2 and 3 the time
                // high and low, bytes 4 and 5 the relay states. The row is found by scene number,
                // and a number with no row is ignored.
                case 1:
                    #region Scene Running Time
                    foreach (DataGridViewRow item in dgvScene.Rows)
                    {
                        if ((byte)item.Cells["colScene_NO"].Value == addtional[1])
                        {

                            // Same split as elsewhere: bytes 0 and 90 give 0 * 256 + 90 = 90
                            // seconds, shown as "01:30".
                            item.Cells["colScene_RunningTime"].Value = ((addtional[2] * 256 + addtional[3]) / 60).ToString("00") + ":" + ((addtional[2] * 256 + addtional[3]) % 60).ToString("00");
                            if (cboScene_Relay_ONOFFStatus_1.Items.Count > 0)
                            {
                                cboScene_Relay_ONOFFStatus_1.SelectedIndex = addtional[5] == 0 ? 0 : 1;
                            }

                            // The Tag is updated with the reported time and states so that Cancel
                            // and later saves start from what the device reported.
                            sceneInfo = (SceneInfo)item.Tag;
                            sceneInfo.runningTime_High = addtional[2];
                            sceneInfo.runningTime_Low = addtional[3];
                            // Any nonzero state is stored as 100, matching the combo scale of
                            // index * 100.
                            sceneInfo.onoffStatus[0] = (byte)(addtional[4] == 0 ? 0 : 100);
                            sceneInfo.onoffStatus[1] = (byte)(addtional[5] == 0 ? 0 : 100);
                            item.Tag = sceneInfo;
                            break;
                        }
                    }
                    #endregion
                    break;

                // Reply to a code 8 scene save: 248 copies the saved time into the remembered
                // row's Tag and sets it back to normal.
                case 9:
                    #region Save Scene ON/OFF Status And Running Time
                    // Nothing is updated while no save has been sent, because there is no row to
                    // apply the result to.
                    if (dgvr_Saved != null)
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
                            // Any other first byte marks the row as failed (picError, status 2);
                            // status 2 is above 0, so the next save sends the row again.
                            dgvr_Saved.Cells["colScene_Status"].Value = picError.Image;
                            dgvr_Saved.Cells["colScene_StatusValue"].Value = 2;
                        }
                    }
                    #endregion
                    break;

                // Reply to a remark save: the row with the scene number in byte 1 takes its cell
                // text into the Tag and goes back to normal status.
                case 61479:
                    #region Save Scene Remark
                    foreach (DataGridViewRow item in dgvScene.Rows)
                    {
                        if ((byte)item.Cells["colScene_NO"].Value == addtional[1])
                        {
                            sceneInfo = (SceneInfo)item.Tag;
                            // The remark is taken from the grid cell rather than the reply, since
                            // the reply carries only the scene number here.
                            sceneInfo.remark = item.Cells["colScene_Remark"].Value.ToString();
                            item.Cells["colScene_Status"].Value = picNormal.Image;
                            item.Cells["colScene_StatusValue"].Value = 0;
                            item.Tag = sceneInfo;
                            break;
                        }
                    }
                    #endregion
                    break;

                // Resume mode reply: 0xFF selects index 0, any other value index 1. A change of
                // index raises cboScene_Resume_SelectedIndexChanged, which for index 1 reads the
                // stored scene number.
                case 61522:
                    if (addtional[0] == 0xFF)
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

                // Stored resume scene number; the box shows it as a decimal number from 0 to 255.
                case 61526:
                    txtSceneNO.Text = addtional[0].ToString();
                    break;

                // Success message for the resume mode write, shown only for index 0; for index 1
                // the message comes from the second write's reply.
                case 61524:
                    if (addtional[0] == 248)
                    {
                        if (cboScene_Resume.SelectedIndex == 0)
                        {
                            MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;

                // Reply to the resume scene number write (code 61527), the second step of the
                // index 1 save.
                case 61528:
                    if (addtional[0] == 248)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;

                #endregion

                #region Dry Contact

                // Four enable flags, one byte per dry contact; only a byte of 1 checks the box.
                case 297:
                    chkEnableDryContact1.Checked = addtional[0] == 1;
                    chkEnableDryContact2.Checked = addtional[1] == 1;
                    chkEnableDryContact3.Checked = addtional[2] == 1;
                    chkEnableDryContact4.Checked = addtional[3] == 1;
                    break;

                // Reply to the enable write (code 298): 248 shows success, anything else a
                // warning.
                case 299:
                    if (addtional[0] == 248)
                    {
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Dry contact type reply: byte 0 is 248 on success and each following byte is one
                // contact's type. ReadDryContactType has already cleared the grid and set row to
                // 1.
                case 53766:
                    if (addtional[0] == 248)
                    {
                        // Iterates the whole array, skipping every byte equal to 248; each other
                        // byte becomes one or two rows in GetDryContactType, numbered from row.
                        foreach (byte item in addtional)
                        {
                            if (item != 248)
                            {
                                GetDryContactType(item);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Type failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Mode reply: byte i holds the mode of contact number i, for i from 1 to
                // lenOfAddtional - 1. The raw value goes to the hidden colMode_Value and the text
                // to colMode.
                case 53809:
                    if (addtional[0] == 248)
                    {
                        for (int i = 1; i < lenOfAddtional; i++)
                        {
                            foreach (DataGridViewRow item in dgvDryContactInformation.Rows)
                            {
                                // Every row whose number equals i is updated, so both ON and OFF
                                // rows of a mechanical contact get the same mode value.
                                if (int.Parse(item.Cells["colNO"].Value.ToString()) == i)
                                {
                                    item.Cells["colMode_Value"].Value = addtional[i];
                                    // Type 0 contacts show "N/A"; for other types 0 shows "On/Off
                                    // Mode" and any other value "Dimming Mode".
                                    if (int.Parse(item.Cells["colType_Value"].Value.ToString()) == 0)
                                    {
                                        item.Cells["colMode"].Value = "N/A";
                                    }
                                    else
                                    {
                                        if (addtional[i] == 0)
                                        {
                                            item.Cells["colMode"].Value = "On/Off Mode";
                                        }
                                        else
                                        {
                                            item.Cells["colMode"].Value = "Dimming Mode";
                                        }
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

                // Remark reply: byte 1 is the zero-based contact number, byte 2 the status (0 OFF,
                // 1 ON) and the text starts at byte 3, skipping bytes of 255.
                case 53777:
                    if (addtional[0] == 248)
                    {
                        for (int i = 3; i < lenOfAddtional; i++)
                        {
                            if (addtional[i] != 255)
                            {
                                str += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                            }
                        }
                        str = str.Trim();
                        foreach (DataGridViewRow item in dgvDryContactInformation.Rows)
                        {
                            // A row matches when its number is byte 1 plus 1 and its status maps
                            // to byte 2: "OFF" gives 0, any other text including "N/A" gives 1.
                            // Only the first match is filled.
                            if (byte.Parse(item.Cells["colNO"].Value.ToString()) == addtional[1] + 1 && (item.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1) == addtional[2])
                            {
                                item.Cells["colRemark"].Value = str;
                                break;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Remark failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Delay reply: byte 1 is the zero-based contact number, byte 2 the status and
                // bytes 3 and 4 the delay in seconds as high and low bytes.
                case 53785:
                    if (addtional[0] == 248)
                    {
                        // Not zero-padded: bytes 0 and 65 give 65 seconds, 65 / 60 = 1 and 65 % 60
                        // = 5, shown as "1:5", the same form as the "0:0" default set for new
                        // rows.
                        strScene_RunningTime = ((addtional[3] * 256 + addtional[4]) / 60).ToString() + ":" + ((addtional[3] * 256 + addtional[4]) % 60).ToString();
                        foreach (DataGridViewRow item in dgvDryContactInformation.Rows)
                        {
                            // Only type 0 rows can take a delay, and only the one whose number and
                            // ON/OFF status match; every other type is set to "N/A" on each delay
                            // reply.
                            if (int.Parse(item.Cells["colType_Value"].Value.ToString()) == 0)
                            {
                                if (int.Parse(item.Cells["colNO"].Value.ToString()) == addtional[1] + 1 && (item.Cells["colStatus"].Value.ToString() == "ON" ? 1 : 0) == addtional[2])
                                {
                                    item.Cells["colDelay"].Value = strScene_RunningTime;
                                }
                            }
                            else
                            {
                                item.Cells["colDelay"].Value = "N/A";
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Delay failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Command reply for the current contact: byte 3 is the zero-based command number,
                // 4 the type, 5 and 6 the target subnet and device, 7 to 10 the parameters. One
                // grid row is added per reply.
                case 53789:
                    if (addtional[0] == 248)
                    {
                        string type = string.Empty;
                        string parameter1 = string.Empty;
                        string parameter2 = string.Empty;
                        string parameter3 = string.Empty;

                        // The type and four parameter bytes are turned into display text; the raw
                        // bytes are also kept in the hidden ID columns next to the text.
                        GetAddtionalDescription(addtional[4], addtional[7], addtional[8], addtional[9], addtional[10], out type, out parameter1, out parameter2, out parameter3);

                        dgvCommandsOfCurrentDryContact.Rows.Add();
                        // Shown one-based: a byte 3 of 0 appears as command 1.
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_NO"].Value = (addtional[3] + 1).ToString();
                        // A subnet or device byte of 255 is shown as 0, and a type of 255 as 3,
                        // the same substitution GetAddtionalDescription makes.
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_SubnetID"].Value = (addtional[5] == 255 ? 0 : addtional[5]).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_DeviceID"].Value = (addtional[6] == 255 ? 0 : addtional[6]).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_TypeID"].Value = (addtional[4] == 255 ? 3 : addtional[4]).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Type"].Value = type;
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1ID"].Value = addtional[7].ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1"].Value = parameter1;
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2ID"].Value = addtional[8].ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2"].Value = parameter2;
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_High"].Value = addtional[9].ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_Low"].Value = addtional[10].ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3"].Value = parameter3;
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
        #endregion

        #region General
        /// <summary>
        /// Asks for both relays' switching-on delays with code 61517 and no payload; the fields are
        /// set to 0 first so they show 0 if no reply comes.
        /// </summary>
        private void ReadSwitchingOn()
        {
            this.Cursor = Cursors.WaitCursor;

            nudSwitchingOn_1.Value = 0;
            nudSwitchingOn_2.Value = 0;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61517;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Asks for both relays' protection delays with code 61503; the reply with code 61504
        /// writes one byte per relay into the fields.
        /// </summary>
        private void ReadProtection()
        {
            this.Cursor = Cursors.WaitCursor;

            nudProtection_1.Value = 0;
            nudProtection_2.Value = 0;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61503;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Asks for each relay's remark in turn (relay 1, then relay 2) with code 61454, reusing
        /// one 1-byte payload array whose value changes between sends.
        /// </summary>
        private void ReadRemark_Relay()
        {
            this.Cursor = Cursors.WaitCursor;

            txtRemark_Relay_1.Text = "";
            txtRemark_Relay_2.Text = "";

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61454;
            Variable.udpPackage.addtional = new byte[1];
            // The byte loop runs for i = 1 and i = 2 only, one request per relay, each followed by
            // a pause.
            for (byte i = 1; i <= 2; i++)
            {
                Variable.udpPackage.addtional[0] = i;
                Variable.udpSocket.Send();
                Function.Delay(200);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads switching-on delays, protection delays and remarks in that order; used by the
        /// Channel tab and its "Refresh Relay" menu item.
        /// </summary>
        private void ReadAll_Relay()
        {
            ReadSwitchingOn();
            ReadProtection();
            ReadRemark_Relay();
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

        /// <summary>
        /// Sends both relays' switching-on delays with code 61519; both Save buttons use this
        /// handler, so both values are always written.
        /// </summary>
        private void btnSave_SwitchingOn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61519;

            Variable.udpPackage.addtional = new byte[2];
            // Tenths of a second: 2.5 becomes 25. The field's maximum of 25 gives at most 250,
            // which fits in a byte.
            Variable.udpPackage.addtional[0] = (byte)(nudSwitchingOn_1.Value * 10);
            Variable.udpPackage.addtional[1] = (byte)(nudSwitchingOn_2.Value * 10);

            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends both relays' protection delays with code 61505, one whole byte each; the fields
        /// allow 0 to 60.
        /// </summary>
        private void btnSave_Protection_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61505;

            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = (byte)nudProtection_1.Value;
            Variable.udpPackage.addtional[1] = (byte)nudProtection_2.Value;

            Variable.udpSocket.Send();

            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes relay 1's remark with code 61456: byte 0 is the relay number, then 20 bytes of
        /// text padded with 0x20.
        /// </summary>
        private void btnSave_Remark_Relay_1_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;

            // 21 bytes: the relay number plus 20 text bytes; the text box's MaxLength of 20 keeps
            // the ASCII text within that.
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 61456;
            Variable.udpPackage.addtional[0] = 1;
            for (int i = 1; i < 21; i++) { Variable.udpPackage.addtional[i] = 0x20; }

            // Text is trimmed before encoding, so leading and trailing spaces are not sent and the
            // 0x20 padding fills the rest.
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(txtRemark_Relay_1.Text.Trim());
            Array.Copy(buffer, 0, Variable.udpPackage.addtional, 1, buffer.Length);

            Variable.udpSocket.Send();
        }

        /// <summary>
        /// Same layout as relay 1's remark write, with relay number 2 in byte 0.
        /// </summary>
        private void btnSave_Remark_Relay_2_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;

            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 61456;
            Variable.udpPackage.addtional[0] = 2;
            for (int i = 1; i < 21; i++) { Variable.udpPackage.addtional[i] = 0x20; }

            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(txtRemark_Relay_2.Text.Trim());
            Array.Copy(buffer, 0, Variable.udpPackage.addtional, 1, buffer.Length);

            Variable.udpSocket.Send();
        }

        #endregion

        #region Scene

        /// <summary>
        /// Scene tab read: resume setting first, then the scene rows, then the relay remarks, which
        /// fill the read-only remark boxes on this tab.
        /// </summary>
        private void ReadAll_Scene()
        {
            ReadScene_Resume();

            ReadScene();
            ReadRemark_Relay();
        }

        /// <summary>
        /// Clears the grid and asks for each scene from From to To, remark first and running time
        /// second, with isRead set for the whole loop. If From is above To, no request is sent and
        /// the grid stays empty.
        /// </summary>
        private void ReadScene()
        {
            // Set before Rows.Clear so the selection and cell handlers ignore everything raised
            // while the grid is emptied and refilled.
            isRead = true;
            dgvScene.Rows.Clear();
            // Both range boxes have a maximum of 12, so the byte counter never passes 255 and
            // wraps; the default range 0 to 3 requests scenes 0, 1, 2 and 3.
            for (byte i = (byte)nudSceneNO_From.Value; i <= (byte)nudSceneNO_To.Value; i++)
            {
                ReadScene_Remark(i);
                ReadScene_RunningTime(i);
            }
            isRead = false;
            if (dgvScene.Rows.Count > 0)
            {
                // Toggling row 0's selection raises SelectionChanged with isRead now false, so the
                // relay combos and their enabled state follow the first scene.
                dgvScene.Rows[0].Selected = false;
                dgvScene.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Code 61476 with payload [1, scene number]; the reply with code 61477 appends the row for
        /// that scene.
        /// </summary>
        private void ReadScene_Remark(byte sceneNO)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61476;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpPackage.addtional[1] = sceneNO;
            Variable.udpSocket.Send();
            Function.Delay(300);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Code 0 with payload [1, scene number]; the reply with code 1 fills the running time and
        /// relay states of the row that already exists for that scene.
        /// </summary>
        private void ReadScene_RunningTime(byte sceneNO)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpPackage.addtional[1] = sceneNO;
            Variable.udpSocket.Send();
            Function.Delay(300);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Code 61521 with no payload; the reply with code 61522 sets the resume combo.
        /// </summary>
        private void ReadScene_Resume()
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61521;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Code 61525 with no payload; the reply with code 61526 writes the stored scene number
        /// into txtSceneNO.
        /// </summary>
        private void ReadScene_ResumeValue()
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61525;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region S-Wave

        /// <summary>
        /// Copy of what the device holds for one scene, kept in the scene row's Tag so Cancel can
        /// restore it and the saves can send the relay states.
        /// </summary>
        public struct SceneInfo
        {
            public byte sceneNO;
            public string remark;
            public byte runningTime_High;
            public byte runningTime_Low;
            /// <summary>
            /// Two entries, one per relay, each 0 or 100. As an array it is shared between the
            /// struct copies, so changing an element changes the stored Tag as well.
            /// </summary>
            public byte[] onoffStatus;
        }

        /// <summary>
        /// Turns one type byte into its name and appends rows to the dry contact grid: two rows (ON
        /// and OFF) for type 0, one row for any other type. Values other than 0 to 6 and 255 give
        /// an empty name. Moves the shared row counter on by one each call.
        /// </summary>
        private string GetDryContactType(byte type)
        {
            string strType = string.Empty;
            switch (type)
            {
                case 0:
                    strType = "Mechanical Switch";
                    break;
                case 1:
                    strType = "Single On";
                    break;
                case 2:
                    strType = "Single Off";
                    break;
                case 3:
                    strType = "Single On/Off";
                    break;
                case 4:
                    strType = "Combination On";
                    break;
                case 5:
                    strType = "Combination Off";
                    break;
                case 6:
                    strType = "Combination On/Off";
                    break;
                case 255:
                    strType = "Invalid";
                    break;
                default:
                    break;
            }
            // Type 0 gets two rows with the same number, status "ON" and "OFF" and delay "0:0";
            // the remark, delay and command reads tell them apart by the status text.
            if (type == 0)
            {
                dgvDryContactInformation.Rows.Add(2);
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colNO"].Value = row;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colType_Value"].Value = type;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colType"].Value = strType;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colMode"].Value = "N/A";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colStatus"].Value = "ON";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colDelay"].Value = "0:0";

                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = strType;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colMode"].Value = "N/A";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "OFF";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "0:0";
            }
            else
            {
                // Other types get one row with status and delay "N/A"; the remark read sends
                // status 1 for it, because only "OFF" maps to 0.
                dgvDryContactInformation.Rows.Add();
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = strType;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "N/A";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "N/A";
            }
            // Each type byte uses one contact number: types 0, 3, 1 give rows numbered 1, 1, 2, 3.
            row++;
            return strType;
        }

        /// <summary>
        /// Builds the Type and Parameter 1 to 3 texts for one command. Each text starts as "N/A"
        /// and is filled only for the type and sub-code combinations listed; parameter 3 high and
        /// low bytes form a 16-bit value where used.
        /// </summary>
        private void GetAddtionalDescription(byte type_Byte, byte parameter1_Byte, byte parameter2_Byte, byte parameter3_High_Byte, byte parameter3_Low_Byte, out string type, out string parameter1, out string parameter2, out string parameter3)
        {
            // A type byte of 255 is treated as type 3, for both the type name and the parameter
            // choice.
            if (type_Byte == 255)
            {
                type_Byte = 3;
            }
            // The type name comes from the "S-Wave" list of Function.GetKeyFunctionDesc; the
            // parameters below are chosen by the same number.
            type = Function.GetKeyFunctionDesc("S-Wave", type_Byte);

            // Start values, so types without a case (such as 3, 8, 11 and 12) show "N/A" in all
            // three parameters.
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
                case 3:
                    break;
                case 4:
                    parameter1 = parameter1_Byte.ToString() + "(Cannel No.)";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    // Running time from the two bytes in seconds: 1 and 44 give 300 seconds, shown
                    // as "5:0(Running time(mm:ss))" without zero-padding.
                    parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":"
                                + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
                    break;
                case 5:
                    parameter1 = "All areas";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                    break;
                case 6:
                    parameter1 = "All Channels";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":"
                                + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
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
                        case 0:
                            break;
                        case 1:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 2:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 3:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 4:
                            // Values 0 to 30 are shown as Celsius as they are; higher values are
                            // shown as Fahrenheit one above the byte, so 31 shows as "32F". The
                            // same rule repeats for sub-codes 7, 8 and 19.
                            if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                            { parameter2 = parameter2_Byte.ToString() + "C(Temperature)"; }
                            else
                            { parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)"; }
                            break;
                        case 5:
                            parameter2 = Function.GetKeyFunctionDesc("AC FAN Speed", parameter2_Byte) + "(FAN speed)";
                            break;
                        case 6:
                            parameter2 = Function.GetKeyFunctionDesc("AC Mode", parameter2_Byte) + "(Mode)";
                            break;
                        case 7:
                            if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                            { parameter2 = parameter2_Byte.ToString() + "C(Temperature)"; }
                            else
                            { parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)"; }
                            break;
                        case 8:
                            if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                            { parameter2 = parameter2_Byte.ToString() + "C(Temperature)"; }
                            else
                            { parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)"; }
                            break;
                        case 9:
                            parameter2 = parameter2_Byte.ToString();
                            break;
                        case 10:
                            parameter2 = parameter2_Byte.ToString();
                            break;
                        case 11:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 12:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 13:
                            parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                            break;
                        case 14:
                            parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                            break;
                        case 15:
                            parameter2 = parameter2_Byte.ToString();
                            // For sub-codes 15 to 18 only the low byte of parameter 3 is used, as
                            // a "Valid Invalid" choice.
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 16:
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 17:
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 18:
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 19:
                            if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                            { parameter2 = parameter2_Byte.ToString() + "C(Temperature)"; }
                            else
                            { parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)"; }
                            break;
                        case 20:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 21:
                            parameter2 = Function.GetKeyFunctionDesc("Floor Heating Mode", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 22:
                            parameter2 = parameter2_Byte.ToString() + "(Page no.)";
                            break;
                        default:
                            break;
                    }
                    break;
                case 13:
                    parameter1 = parameter1_Byte.ToString();
                    parameter2 = "N/A";
                    parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":"
                                + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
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
                            switch (parameter2_Byte)
                            {
                                case 1:
                                    break;
                                case 2:
                                    break;
                                case 3:
                                    // Sub-codes 3 and 6 of this branch show parameter 3 as a plain
                                    // 16-bit number, for example 2 and 10 giving 522.
                                    parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                                    break;
                                case 4:
                                    break;
                                case 5:
                                    break;
                                case 6:
                                    parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                                    break;
                                default:
                                    break;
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
                                            parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                                            break;
                                        case 2:
                                            parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                                            break;
                                        case 3:
                                            // Volume 3 shows the low byte as a percentage counted
                                            // down from 79: 0 gives 100%, 79 gives 0%, 40 gives
                                            // round(39 / 79 * 100) = 49%.
                                            parameter3 = "VOL: " + Math.Round((79 - parameter3_Low_Byte) / 79.0 * 100).ToString() + "%";
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                case 2:
                                    parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_Low_Byte);
                                    break;
                                case 3:
                                    parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_Low_Byte);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 6:
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }


        }
        /// <summary>
        /// Unchecks the four enable boxes, then asks with code 296 whether each dry contact is
        /// enabled; the reply with code 297 checks them. No pause follows the send.
        /// </summary>
        private void ReadDryContactStatus()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                // Boxes start unchecked so a missing reply leaves all contacts shown as disabled.
                chkEnableDryContact1.CheckState = CheckState.Unchecked;
                chkEnableDryContact2.CheckState = CheckState.Unchecked;
                chkEnableDryContact3.CheckState = CheckState.Unchecked;
                chkEnableDryContact4.CheckState = CheckState.Unchecked;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 296;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }
        }

        private void btnSave_EnableDryContact_Click(object sender, EventArgs e)
        {
            WriteDryContactStatus();
        }

        /// <summary>
        /// Writes the four enable flags with code 298, 1 for checked and 0 otherwise; the reply
        /// with code 299 reports success or failure.
        /// </summary>
        private void WriteDryContactStatus()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 298;
                Variable.udpPackage.addtional = new byte[4];
                // Only Checked counts; any other check state sends 0.
                Variable.udpPackage.addtional[0] = (byte)(chkEnableDryContact1.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[1] = (byte)(chkEnableDryContact2.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[2] = (byte)(chkEnableDryContact3.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[3] = (byte)(chkEnableDryContact4.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the dry contact grid and asks for all contact types with code 53765; the reply
        /// with code 53766 rebuilds the rows through GetDryContactType.
        /// </summary>
        private void ReadDryContactType()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;
                // Held during the request so grid clicks do not start a command read while the
                // rows are being replaced.
                isScan = true;

                // Numbering restarts at 1 for each type read, so contact numbers match their
                // position in the reply.
                row = 1;
                dgvDryContactInformation.Rows.Clear();
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 53765;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(200);

                isScan = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Blanks every mode cell, then asks for all modes with code 53808; one reply fills every
        /// row by number.
        /// </summary>
        private void ReadDryContactMode()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (DataGridViewRow item in dgvDryContactInformation.Rows)
                {
                    item.Cells["colMode"].Value = string.Empty;
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 53808;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(500);

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Blanks every remark cell, then sends one code 53776 request per grid row with [number -
        /// 1, status]; a mechanical contact has two rows and so gets two requests, one for ON and
        /// one for OFF.
        /// </summary>
        private void ReadDryContactRemark()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                DataGridViewRow dgvr;
                foreach (object item in dgvDryContactInformation.Rows)
                {
                    dgvr = (DataGridViewRow)item;
                    dgvr.Cells["colRemark"].Value = string.Empty;
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 53776;
                Variable.udpPackage.addtional = new byte[2];
                foreach (object item in dgvDryContactInformation.Rows)
                {
                    dgvr = (DataGridViewRow)item;
                    // Grid numbers start at 1 while the device numbers contacts from 0, so row 1
                    // is sent as 0.
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dgvr.Cells["colNO"].Value.ToString()) - 1);
                    if (dgvr.Cells["colStatus"].Value.ToString() == "OFF")
                    {
                        Variable.udpPackage.addtional[1] = 0;
                    }
                    else
                    {
                        Variable.udpPackage.addtional[1] = 1;
                    }
                    Variable.udpSocket.Send();
                    Function.Delay(200);
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Blanks every delay cell, then asks with code 53784 for the delay of each type 0 row,
        /// sending [number - 1, 0 for OFF or 1 for ON].
        /// </summary>
        private void ReadDryContactDelay()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                DataGridViewRow dgvr;
                foreach (object item in dgvDryContactInformation.Rows)
                {
                    dgvr = (DataGridViewRow)item;
                    dgvr.Cells["colDelay"].Value = string.Empty;
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 53784;
                Variable.udpPackage.addtional = new byte[2];
                foreach (object item in dgvDryContactInformation.Rows)
                {
                    dgvr = (DataGridViewRow)item;
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dgvr.Cells["colNO"].Value.ToString()) - 1);
                    // Only type 0 rows are requested; other types keep an empty cell until a delay
                    // reply sets them to "N/A".
                    if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0)
                    {
                        if (dgvr.Cells["colStatus"].Value.ToString() == "OFF")
                        {
                            Variable.udpPackage.addtional[1] = 0;
                        }
                        else
                        {
                            Variable.udpPackage.addtional[1] = 1;
                        }
                        Variable.udpSocket.Send();
                        Function.Delay(500);
                    }
                }

                this.Cursor = Cursors.Default;
            }
        }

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
        /// Runs the full dry contact read only when a subnet and device are set.
        /// </summary>
        private void tsmRefresh_All_DryContact_Click(object sender, EventArgs e)
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                ReadAll();
            }
        }

        /// <summary>
        /// Order matters: the type read rebuilds the rows, and the mode, remark, delay and command
        /// reads all look rows up by number and status, so they must come after it.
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

        private void dgvDryContactInformation_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A click on the dry contact grid reads the commands of the row now current, unless a type
        /// read is rebuilding the rows.
        /// </summary>
        private void dgvDryContactInformation_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// Reads commands From to To of the current contact with code 53788 and payload [contact
        /// number - 1, status, command number - 1]. The contact type sets the allowed range first,
        /// and type 255 clears the list without sending. A row without a type value does nothing.
        /// </summary>
        private void ReadCommandsOfCurrentDryContact()
        {
            if (dgvDryContactInformation.CurrentRow != null && dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value != null)
            {
                #region
                int type = int.Parse(dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value.ToString());
                byte contactNumber = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                int commandFrom = -1;
                int commandTo = -1;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 53788;
                Variable.udpPackage.addtional = new byte[3];
                Variable.udpPackage.addtional[0] = contactNumber;
                // Status defaults to 1; only an "OFF" row of a type 0 contact sends 0.
                Variable.udpPackage.addtional[1] = 1;

                string status;
                switch (type)
                {
                    case 0:
                        status = dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString();
                        if (status == "OFF")
                        {
                            Variable.udpPackage.addtional[1] = 0;
                        }
                        // For types 0 and 4 to 6, a To of "1" left over from a type 1 to 3 contact
                        // is raised to "3" so more than one command is read.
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
                        // Types 1 to 3 are fixed to command 1 only, and both boxes are locked so
                        // the range cannot change.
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
                    // Type 255 clears the command list and returns before any request.
                    case 255:
                        dgvCommandsOfCurrentDryContact.Rows.Clear();
                        return;
                }

                // Empty boxes fall back to "1" so the int.Parse calls below have a number.
                if (txtCommand_From.Text == string.Empty)
                {
                    txtCommand_From.Text = "1";
                }

                if (txtCommand_To.Text == string.Empty)
                {
                    txtCommand_To.Text = "1";
                }

                // A From above To resets both to 1, so at least one command is always read.
                if (int.Parse(txtCommand_From.Text) > int.Parse(txtCommand_To.Text))
                {
                    txtCommand_From.Text = "1";
                    txtCommand_To.Text = "1";
                }
                commandFrom = int.Parse(txtCommand_From.Text);
                commandTo = int.Parse(txtCommand_To.Text);


                dgvCommandsOfCurrentDryContact.Rows.Clear();
                this.Cursor = Cursors.WaitCursor;

                // One request per command number, sent zero-based: From 1 to 3 sends 0, 1 and 2,
                // each followed by a pause; the replies add rows in arrival order.
                for (int i = commandFrom; i <= commandTo; i++)
                {
                    Variable.udpPackage.addtional[2] = (byte)(i - 1);
                    Variable.udpSocket.Send();
                    Function.Delay(500);
                }

                this.Cursor = Cursors.Default;
                #endregion
            }
        }

        /// <summary>
        /// Re-reads the commands of the current contact with the range now in the boxes, unless a
        /// type read is running.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// Used like a push button: while the type dialog is open the box turns red, then it is
        /// unchecked and the whole dry contact tab is read again, since a type change can change
        /// the rows. With no rows it only unchecks itself.
        /// </summary>
        private void chkType_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkType.ForeColor = System.Drawing.Color.Red;

                // The dialog receives the grid itself, so it can read the rows the user sees.
                frmModify_Type frmModify_Type = new frmModify_Type(dgvDryContactInformation);
                frmModify_Type.ShowDialog();

                chkType.CheckState = CheckState.Unchecked;
                chkType.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);

                // ReadAll rather than only the type read, because mode, remark, delay and commands
                // depend on the rebuilt rows.
                ReadAll();
            }
            else
            {
                chkType.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Same push-button pattern as chkType, for modes; afterwards only the modes are read
        /// again.
        /// </summary>
        private void chkMode_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkMode.ForeColor = System.Drawing.Color.Red;

                frmModify_Mode frmModify_Mode = new frmModify_Mode(dgvDryContactInformation);
                frmModify_Mode.ShowDialog();

                chkMode.CheckState = CheckState.Unchecked;
                chkMode.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);

                ReadDryContactMode();
            }
            else
            {
                chkMode.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Same push-button pattern, for remarks; afterwards only the remarks are read again.
        /// </summary>
        private void chkRemark_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkRemark.ForeColor = System.Drawing.Color.Red;

                frmModify_Remark frmModify_Remark = new frmModify_Remark(dgvDryContactInformation);
                frmModify_Remark.ShowDialog();

                chkRemark.CheckState = CheckState.Unchecked;
                chkRemark.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);

                ReadDryContactRemark();
            }
            else
            {
                chkRemark.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Same push-button pattern, for delays; afterwards only the delays are read again.
        /// </summary>
        private void chkDelay_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkDelay.ForeColor = System.Drawing.Color.Red;

                frmModify_Delay frmModify_Delay = new frmModify_Delay(dgvDryContactInformation);
                frmModify_Delay.ShowDialog();

                chkDelay.CheckState = CheckState.Unchecked;
                chkDelay.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);

                ReadDryContactDelay();
            }
            else
            {
                chkDelay.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// A double click on a command row opens the settings dialog for the current contact, then
        /// reads its commands again. Header clicks (RowIndex -1) are ignored.
        /// </summary>
        private void dgvCommandsOfCurrentDryContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (dgvCommandsOfCurrentDryContact.Rows.Count > 0)
                {
                    // Contact number is converted to zero-based as in the command read; status is
                    // 0 for an "OFF" row and 1 otherwise.
                    byte contactNumber = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                    byte status = (byte)(dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1);
                    frmSWave_Commands_Settings frmSWave_Commands_Settings = new frmSWave_Commands_Settings(dgvCommandsOfCurrentDryContact, contactNumber, status);
                    frmSWave_Commands_Settings.ShowDialog();

                    ReadCommandsOfCurrentDryContact();
                }
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Container for the components created with it, here the two context menus; released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the components container when disposing, then lets the base form dispose the
        /// controls.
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
        /// Builds the three tabs and their controls. Column names, column order, number ranges and
        /// combo styles set here are relied on by the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTouchSwitch_2R));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.tpChannel = new TabPage();
            this.cmsChannel = new ContextMenuStrip(this.components);
            this.tsmRefresh_Relay_SwitchingOn = new ToolStripMenuItem();
            this.tsmRefresh_Relay_Protection = new ToolStripMenuItem();
            this.tsmRefresh_Relay_Remark = new ToolStripMenuItem();
            this.tsmRefresh_Relay = new ToolStripMenuItem();
            this.grpChannel = new GroupBox();
            this.grpRelay_2 = new GroupBox();
            this.btnSave_Protection_2 = new Button();
            this.btnSave_SwitchingOn_2 = new Button();
            this.nudProtection_2 = new NumericUpDown();
            this.lblDelay_Protection_2 = new Label();
            this.nudSwitchingOn_2 = new NumericUpDown();
            this.lblDelay_SwitchingOn_2 = new Label();
            this.btnSave_Remark_Relay_2 = new Button();
            this.txtRemark_Relay_2 = new TextBox();
            this.lblRemark_Relay_2 = new Label();
            this.grpRelay_1 = new GroupBox();
            this.btnSave_Protection_1 = new Button();
            this.btnSave_SwitchingOn_1 = new Button();
            this.nudProtection_1 = new NumericUpDown();
            this.lblDelay_Protection_1 = new Label();
            this.nudSwitchingOn_1 = new NumericUpDown();
            this.lblDelay_SwitchingOn_1 = new Label();
            this.btnSave_Remark_Relay_1 = new Button();
            this.txtRemark_Relay_1 = new TextBox();
            this.lblRemark_Relay_1 = new Label();
            this.tpScene = new TabPage();
            this.grpScene_Channel = new GroupBox();
            this.grpScene_Relay_2 = new GroupBox();
            this.cboScene_Relay_ONOFFStatus_2 = new ComboBox();
            this.btnSave_Scene_Relay_ONOFFStatus_2 = new Button();
            this.lblScene_Relay_ONOFFStatus_2 = new Label();
            this.txtScene_Relay_Remark_2 = new TextBox();
            this.lblScene_Relay_Remark_2 = new Label();
            this.grpScene_Relay_1 = new GroupBox();
            this.cboScene_Relay_ONOFFStatus_1 = new ComboBox();
            this.btnSave_Scene_Relay_ONOFFStatus_1 = new Button();
            this.lblScene_Relay_ONOFFStatus_1 = new Label();
            this.txtScene_Relay_Remark_1 = new TextBox();
            this.lblScene_Relay_Remark_1 = new Label();
            this.grpScene_Resume = new GroupBox();
            this.txtSceneNO = new TextBox();
            this.lblSceneNO = new Label();
            this.cboScene_Resume = new ComboBox();
            this.btnSave_Scene_Resume = new Button();
            this.grpScene_Information = new GroupBox();
            this.picError = new PictureBox();
            this.picModify = new PictureBox();
            this.picNormal = new PictureBox();
            this.grpScene_Modification = new GroupBox();
            this.btnModify_Scene_Remark = new Button();
            this.btnModify_Scene_RunningTime = new Button();
            this.btnCancel_Scene_Modification = new Button();
            this.btnSave_Scene_Modification = new Button();
            this.dgvScene = new DataGridView();
            this.colScene_NO = new DataGridViewTextBoxColumn();
            this.colScene_Remark = new DataGridViewTextBoxColumn();
            this.colScene_RunningTime = new DataGridViewTextBoxColumn();
            this.colScene_Status = new DataGridViewImageColumn();
            this.colScene_StatusValue = new DataGridViewTextBoxColumn();
            this.btnRead_Scene = new Button();
            this.lblSceneNO_From = new Label();
            this.lblSceneNO_To = new Label();
            this.nudSceneNO_To = new NumericUpDown();
            this.nudSceneNO_From = new NumericUpDown();
            this.tpDryContact = new TabPage();
            this.cmsDryContact = new ContextMenuStrip(this.components);
            this.tsmRefresh_EnableDryContact = new ToolStripMenuItem();
            this.tsmRefresh_DryContactInformation = new ToolStripMenuItem();
            this.tsmRefresh_DryContact_Mode = new ToolStripMenuItem();
            this.tsmRefresh_DryContact_Remark = new ToolStripMenuItem();
            this.tsmRefresh_DryContact_Delay = new ToolStripMenuItem();
            this.tsmRefresh_CommandsOfCurrentDryContact = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsmRefresh_All_DryContact = new ToolStripMenuItem();
            this.grpEnableDryContact = new GroupBox();
            this.btnSave_EnableDryContact = new Button();
            this.chkEnableDryContact4 = new CheckBox();
            this.chkEnableDryContact3 = new CheckBox();
            this.chkEnableDryContact2 = new CheckBox();
            this.chkEnableDryContact1 = new CheckBox();
            this.grpCommand = new GroupBox();
            this.btnConfirm = new Button();
            this.txtCommand_To = new TextBox();
            this.lblCommand_To = new Label();
            this.txtCommand_From = new TextBox();
            this.lblCommand_From = new Label();
            this.dgvCommandsOfCurrentDryContact = new DataGridView();
            this.colCommand_NO = new DataGridViewTextBoxColumn();
            this.colCommand_SubnetID = new DataGridViewTextBoxColumn();
            this.colCommand_DeviceID = new DataGridViewTextBoxColumn();
            this.colCommand_TypeID = new DataGridViewTextBoxColumn();
            this.colCommand_Type = new DataGridViewTextBoxColumn();
            this.colCommand_Parameter1ID = new DataGridViewTextBoxColumn();
            this.colCommand_Parameter1 = new DataGridViewTextBoxColumn();
            this.colCommand_Parameter2ID = new DataGridViewTextBoxColumn();
            this.colCommand_Parameter2 = new DataGridViewTextBoxColumn();
            this.colCommand_Parameter3ID_High = new DataGridViewTextBoxColumn();
            this.colCommand_Parameter3ID_Low = new DataGridViewTextBoxColumn();
            this.colCommand_Parameter3 = new DataGridViewTextBoxColumn();
            this.grpDryContactInformation = new GroupBox();
            this.lblEdit = new Label();
            this.dgvDryContactInformation = new DataGridView();
            this.colNO = new DataGridViewTextBoxColumn();
            this.colType_Value = new DataGridViewTextBoxColumn();
            this.colType = new DataGridViewTextBoxColumn();
            this.colMode_Value = new DataGridViewTextBoxColumn();
            this.colMode = new DataGridViewTextBoxColumn();
            this.colStatus = new DataGridViewTextBoxColumn();
            this.colRemark = new DataGridViewTextBoxColumn();
            this.colDelay = new DataGridViewTextBoxColumn();
            this.chkType = new CheckBox();
            this.chkMode = new CheckBox();
            this.chkRemark = new CheckBox();
            this.chkDelay = new CheckBox();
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
            this.tpScene.SuspendLayout();
            this.grpScene_Channel.SuspendLayout();
            this.grpScene_Relay_2.SuspendLayout();
            this.grpScene_Relay_1.SuspendLayout();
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
            this.picProductPicture.Image = ((Image)(resources.GetObject("picProductPicture.Image")));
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
            this.nyiApplication.Text = "2R";
            // 
            // tpChannel
            // 
            this.tpChannel.ContextMenuStrip = this.cmsChannel;
            this.tpChannel.Controls.Add(this.grpChannel);
            this.tpChannel.Location = new Point(4, 22);
            this.tpChannel.Name = "tpChannel";
            this.tpChannel.Padding = new Padding(3);
            this.tpChannel.Size = new Size(995, 287);
            this.tpChannel.TabIndex = 1;
            this.tpChannel.Text = "Channel";
            this.tpChannel.UseVisualStyleBackColor = true;
            // 
            // cmsChannel
            // 
            this.cmsChannel.Items.AddRange(new ToolStripItem[] {
            this.tsmRefresh_Relay_SwitchingOn,
            this.tsmRefresh_Relay_Protection,
            this.tsmRefresh_Relay_Remark,
            this.tsmRefresh_Relay});
            this.cmsChannel.Name = "cmsDryContact";
            this.cmsChannel.Size = new Size(271, 92);
            // 
            // tsmRefresh_Relay_SwitchingOn
            // 
            this.tsmRefresh_Relay_SwitchingOn.Image = ((Image)(resources.GetObject("tsmRefresh_Relay_SwitchingOn.Image")));
            this.tsmRefresh_Relay_SwitchingOn.Name = "tsmRefresh_Relay_SwitchingOn";
            this.tsmRefresh_Relay_SwitchingOn.Size = new Size(270, 22);
            this.tsmRefresh_Relay_SwitchingOn.Text = "Refresh Relay Switching On Delay";
            // 
            // tsmRefresh_Relay_Protection
            // 
            this.tsmRefresh_Relay_Protection.Image = ((Image)(resources.GetObject("tsmRefresh_Relay_Protection.Image")));
            this.tsmRefresh_Relay_Protection.Name = "tsmRefresh_Relay_Protection";
            this.tsmRefresh_Relay_Protection.Size = new Size(270, 22);
            this.tsmRefresh_Relay_Protection.Text = "Refresh Relay Protection Delay";
            // 
            // tsmRefresh_Relay_Remark
            // 
            this.tsmRefresh_Relay_Remark.Image = ((Image)(resources.GetObject("tsmRefresh_Relay_Remark.Image")));
            this.tsmRefresh_Relay_Remark.Name = "tsmRefresh_Relay_Remark";
            this.tsmRefresh_Relay_Remark.Size = new Size(270, 22);
            this.tsmRefresh_Relay_Remark.Text = "Refresh Relay Remark";
            // 
            // tsmRefresh_Relay
            // 
            this.tsmRefresh_Relay.ForeColor = Color.Red;
            this.tsmRefresh_Relay.Image = ((Image)(resources.GetObject("tsmRefresh_Relay.Image")));
            this.tsmRefresh_Relay.Name = "tsmRefresh_Relay";
            this.tsmRefresh_Relay.Size = new Size(270, 22);
            this.tsmRefresh_Relay.Text = "Refresh Relay";
            // 
            // grpChannel
            // 
            this.grpChannel.Controls.Add(this.grpRelay_2);
            this.grpChannel.Controls.Add(this.grpRelay_1);
            this.grpChannel.Location = new Point(6, 6);
            this.grpChannel.Name = "grpChannel";
            this.grpChannel.Size = new Size(571, 276);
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
            this.grpRelay_2.Location = new Point(6, 148);
            this.grpRelay_2.Name = "grpRelay_2";
            this.grpRelay_2.Size = new Size(559, 122);
            this.grpRelay_2.TabIndex = 2;
            this.grpRelay_2.TabStop = false;
            this.grpRelay_2.Text = "Relay - 2";
            // 
            // btnSave_Protection_2
            // 
            this.btnSave_Protection_2.Location = new Point(478, 44);
            this.btnSave_Protection_2.Name = "btnSave_Protection_2";
            this.btnSave_Protection_2.Size = new Size(75, 23);
            this.btnSave_Protection_2.TabIndex = 9;
            this.btnSave_Protection_2.TabStop = false;
            this.btnSave_Protection_2.Text = "Save";
            this.btnSave_Protection_2.UseVisualStyleBackColor = true;
            // 
            // btnSave_SwitchingOn_2
            // 
            this.btnSave_SwitchingOn_2.Location = new Point(478, 17);
            this.btnSave_SwitchingOn_2.Name = "btnSave_SwitchingOn_2";
            this.btnSave_SwitchingOn_2.Size = new Size(75, 23);
            this.btnSave_SwitchingOn_2.TabIndex = 3;
            this.btnSave_SwitchingOn_2.TabStop = false;
            this.btnSave_SwitchingOn_2.Text = "Save";
            this.btnSave_SwitchingOn_2.UseVisualStyleBackColor = true;
            // 
            // nudProtection_2
            // 
            this.nudProtection_2.Location = new Point(188, 47);
            this.nudProtection_2.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudProtection_2.Name = "nudProtection_2";
            this.nudProtection_2.Size = new Size(284, 21);
            this.nudProtection_2.TabIndex = 1;
            this.nudProtection_2.TextAlign = HorizontalAlignment.Center;
            // 
            // lblDelay_Protection_2
            // 
            this.lblDelay_Protection_2.AutoSize = true;
            this.lblDelay_Protection_2.Location = new Point(6, 49);
            this.lblDelay_Protection_2.Name = "lblDelay_Protection_2";
            this.lblDelay_Protection_2.Size = new Size(149, 12);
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
            this.nudSwitchingOn_2.Location = new Point(188, 20);
            this.nudSwitchingOn_2.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudSwitchingOn_2.Name = "nudSwitchingOn_2";
            this.nudSwitchingOn_2.Size = new Size(284, 21);
            this.nudSwitchingOn_2.TabIndex = 0;
            this.nudSwitchingOn_2.TextAlign = HorizontalAlignment.Center;
            // 
            // lblDelay_SwitchingOn_2
            // 
            this.lblDelay_SwitchingOn_2.AutoSize = true;
            this.lblDelay_SwitchingOn_2.Location = new Point(6, 22);
            this.lblDelay_SwitchingOn_2.Name = "lblDelay_SwitchingOn_2";
            this.lblDelay_SwitchingOn_2.Size = new Size(143, 12);
            this.lblDelay_SwitchingOn_2.TabIndex = 6;
            this.lblDelay_SwitchingOn_2.Text = "Switching On Delay (s):";
            // 
            // btnSave_Remark_Relay_2
            // 
            this.btnSave_Remark_Relay_2.Location = new Point(478, 72);
            this.btnSave_Remark_Relay_2.Name = "btnSave_Remark_Relay_2";
            this.btnSave_Remark_Relay_2.Size = new Size(75, 23);
            this.btnSave_Remark_Relay_2.TabIndex = 4;
            this.btnSave_Remark_Relay_2.TabStop = false;
            this.btnSave_Remark_Relay_2.Text = "Save";
            this.btnSave_Remark_Relay_2.UseVisualStyleBackColor = true;
            // 
            // txtRemark_Relay_2
            // 
            this.txtRemark_Relay_2.Location = new Point(188, 74);
            this.txtRemark_Relay_2.MaxLength = 20;
            this.txtRemark_Relay_2.Multiline = true;
            this.txtRemark_Relay_2.Name = "txtRemark_Relay_2";
            this.txtRemark_Relay_2.ScrollBars = ScrollBars.Vertical;
            this.txtRemark_Relay_2.Size = new Size(284, 42);
            this.txtRemark_Relay_2.TabIndex = 2;
            // 
            // lblRemark_Relay_2
            // 
            this.lblRemark_Relay_2.AutoSize = true;
            this.lblRemark_Relay_2.Location = new Point(6, 77);
            this.lblRemark_Relay_2.Name = "lblRemark_Relay_2";
            this.lblRemark_Relay_2.Size = new Size(47, 12);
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
            this.grpRelay_1.Location = new Point(6, 20);
            this.grpRelay_1.Name = "grpRelay_1";
            this.grpRelay_1.Size = new Size(559, 122);
            this.grpRelay_1.TabIndex = 1;
            this.grpRelay_1.TabStop = false;
            this.grpRelay_1.Text = "Relay - 1";
            // 
            // btnSave_Protection_1
            // 
            this.btnSave_Protection_1.Location = new Point(478, 44);
            this.btnSave_Protection_1.Name = "btnSave_Protection_1";
            this.btnSave_Protection_1.Size = new Size(75, 23);
            this.btnSave_Protection_1.TabIndex = 9;
            this.btnSave_Protection_1.TabStop = false;
            this.btnSave_Protection_1.Text = "Save";
            this.btnSave_Protection_1.UseVisualStyleBackColor = true;
            // 
            // btnSave_SwitchingOn_1
            // 
            this.btnSave_SwitchingOn_1.Location = new Point(478, 17);
            this.btnSave_SwitchingOn_1.Name = "btnSave_SwitchingOn_1";
            this.btnSave_SwitchingOn_1.Size = new Size(75, 23);
            this.btnSave_SwitchingOn_1.TabIndex = 3;
            this.btnSave_SwitchingOn_1.TabStop = false;
            this.btnSave_SwitchingOn_1.Text = "Save";
            this.btnSave_SwitchingOn_1.UseVisualStyleBackColor = true;
            // 
            // nudProtection_1
            // 
            this.nudProtection_1.Location = new Point(188, 47);
            this.nudProtection_1.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudProtection_1.Name = "nudProtection_1";
            this.nudProtection_1.Size = new Size(284, 21);
            this.nudProtection_1.TabIndex = 1;
            this.nudProtection_1.TextAlign = HorizontalAlignment.Center;
            // 
            // lblDelay_Protection_1
            // 
            this.lblDelay_Protection_1.AutoSize = true;
            this.lblDelay_Protection_1.Location = new Point(6, 49);
            this.lblDelay_Protection_1.Name = "lblDelay_Protection_1";
            this.lblDelay_Protection_1.Size = new Size(149, 12);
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
            this.nudSwitchingOn_1.Location = new Point(188, 20);
            this.nudSwitchingOn_1.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudSwitchingOn_1.Name = "nudSwitchingOn_1";
            this.nudSwitchingOn_1.Size = new Size(284, 21);
            this.nudSwitchingOn_1.TabIndex = 0;
            this.nudSwitchingOn_1.TextAlign = HorizontalAlignment.Center;
            // 
            // lblDelay_SwitchingOn_1
            // 
            this.lblDelay_SwitchingOn_1.AutoSize = true;
            this.lblDelay_SwitchingOn_1.Location = new Point(6, 22);
            this.lblDelay_SwitchingOn_1.Name = "lblDelay_SwitchingOn_1";
            this.lblDelay_SwitchingOn_1.Size = new Size(143, 12);
            this.lblDelay_SwitchingOn_1.TabIndex = 6;
            this.lblDelay_SwitchingOn_1.Text = "Switching On Delay (s):";
            // 
            // btnSave_Remark_Relay_1
            // 
            this.btnSave_Remark_Relay_1.Location = new Point(478, 72);
            this.btnSave_Remark_Relay_1.Name = "btnSave_Remark_Relay_1";
            this.btnSave_Remark_Relay_1.Size = new Size(75, 23);
            this.btnSave_Remark_Relay_1.TabIndex = 4;
            this.btnSave_Remark_Relay_1.TabStop = false;
            this.btnSave_Remark_Relay_1.Text = "Save";
            this.btnSave_Remark_Relay_1.UseVisualStyleBackColor = true;
            // 
            // txtRemark_Relay_1
            // 
            this.txtRemark_Relay_1.Location = new Point(188, 74);
            this.txtRemark_Relay_1.MaxLength = 20;
            this.txtRemark_Relay_1.Multiline = true;
            this.txtRemark_Relay_1.Name = "txtRemark_Relay_1";
            this.txtRemark_Relay_1.ScrollBars = ScrollBars.Vertical;
            this.txtRemark_Relay_1.Size = new Size(284, 42);
            this.txtRemark_Relay_1.TabIndex = 2;
            // 
            // lblRemark_Relay_1
            // 
            this.lblRemark_Relay_1.AutoSize = true;
            this.lblRemark_Relay_1.Location = new Point(6, 77);
            this.lblRemark_Relay_1.Name = "lblRemark_Relay_1";
            this.lblRemark_Relay_1.Size = new Size(47, 12);
            this.lblRemark_Relay_1.TabIndex = 3;
            this.lblRemark_Relay_1.Text = "Remark:";
            // 
            // tpScene
            // 
            this.tpScene.Controls.Add(this.grpScene_Channel);
            this.tpScene.Controls.Add(this.grpScene_Resume);
            this.tpScene.Controls.Add(this.grpScene_Information);
            this.tpScene.Location = new Point(4, 22);
            this.tpScene.Name = "tpScene";
            this.tpScene.Padding = new Padding(3);
            this.tpScene.Size = new Size(995, 287);
            this.tpScene.TabIndex = 2;
            this.tpScene.Text = "Scene";
            this.tpScene.UseVisualStyleBackColor = true;
            // 
            // grpScene_Channel
            // 
            this.grpScene_Channel.Controls.Add(this.grpScene_Relay_2);
            this.grpScene_Channel.Controls.Add(this.grpScene_Relay_1);
            this.grpScene_Channel.Location = new Point(470, 59);
            this.grpScene_Channel.Name = "grpScene_Channel";
            this.grpScene_Channel.Size = new Size(519, 222);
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
            this.grpScene_Relay_2.Location = new Point(6, 121);
            this.grpScene_Relay_2.Name = "grpScene_Relay_2";
            this.grpScene_Relay_2.Size = new Size(507, 95);
            this.grpScene_Relay_2.TabIndex = 3;
            this.grpScene_Relay_2.TabStop = false;
            this.grpScene_Relay_2.Text = "Relay - 2";
            // 
            // cboScene_Relay_ONOFFStatus_2
            // 
            this.cboScene_Relay_ONOFFStatus_2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboScene_Relay_ONOFFStatus_2.FormattingEnabled = true;
            this.cboScene_Relay_ONOFFStatus_2.Location = new Point(161, 19);
            this.cboScene_Relay_ONOFFStatus_2.Name = "cboScene_Relay_ONOFFStatus_2";
            this.cboScene_Relay_ONOFFStatus_2.Size = new Size(259, 20);
            this.cboScene_Relay_ONOFFStatus_2.TabIndex = 7;
            // 
            // btnSave_Scene_Relay_ONOFFStatus_2
            // 
            this.btnSave_Scene_Relay_ONOFFStatus_2.Location = new Point(426, 17);
            this.btnSave_Scene_Relay_ONOFFStatus_2.Name = "btnSave_Scene_Relay_ONOFFStatus_2";
            this.btnSave_Scene_Relay_ONOFFStatus_2.Size = new Size(75, 23);
            this.btnSave_Scene_Relay_ONOFFStatus_2.TabIndex = 3;
            this.btnSave_Scene_Relay_ONOFFStatus_2.TabStop = false;
            this.btnSave_Scene_Relay_ONOFFStatus_2.Text = "Save";
            this.btnSave_Scene_Relay_ONOFFStatus_2.UseVisualStyleBackColor = true;
            // 
            // lblScene_Relay_ONOFFStatus_2
            // 
            this.lblScene_Relay_ONOFFStatus_2.AutoSize = true;
            this.lblScene_Relay_ONOFFStatus_2.Location = new Point(6, 22);
            this.lblScene_Relay_ONOFFStatus_2.Name = "lblScene_Relay_ONOFFStatus_2";
            this.lblScene_Relay_ONOFFStatus_2.Size = new Size(89, 12);
            this.lblScene_Relay_ONOFFStatus_2.TabIndex = 6;
            this.lblScene_Relay_ONOFFStatus_2.Text = "ON/OFF Status:";
            // 
            // txtScene_Relay_Remark_2
            // 
            this.txtScene_Relay_Remark_2.BackColor = SystemColors.Info;
            this.txtScene_Relay_Remark_2.Location = new Point(161, 47);
            this.txtScene_Relay_Remark_2.MaxLength = 20;
            this.txtScene_Relay_Remark_2.Multiline = true;
            this.txtScene_Relay_Remark_2.Name = "txtScene_Relay_Remark_2";
            this.txtScene_Relay_Remark_2.ReadOnly = true;
            this.txtScene_Relay_Remark_2.ScrollBars = ScrollBars.Vertical;
            this.txtScene_Relay_Remark_2.Size = new Size(259, 42);
            this.txtScene_Relay_Remark_2.TabIndex = 2;
            // 
            // lblScene_Relay_Remark_2
            // 
            this.lblScene_Relay_Remark_2.AutoSize = true;
            this.lblScene_Relay_Remark_2.Location = new Point(6, 50);
            this.lblScene_Relay_Remark_2.Name = "lblScene_Relay_Remark_2";
            this.lblScene_Relay_Remark_2.Size = new Size(47, 12);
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
            this.grpScene_Relay_1.Location = new Point(6, 20);
            this.grpScene_Relay_1.Name = "grpScene_Relay_1";
            this.grpScene_Relay_1.Size = new Size(507, 95);
            this.grpScene_Relay_1.TabIndex = 2;
            this.grpScene_Relay_1.TabStop = false;
            this.grpScene_Relay_1.Text = "Relay - 1";
            // 
            // cboScene_Relay_ONOFFStatus_1
            // 
            this.cboScene_Relay_ONOFFStatus_1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboScene_Relay_ONOFFStatus_1.FormattingEnabled = true;
            this.cboScene_Relay_ONOFFStatus_1.Location = new Point(161, 19);
            this.cboScene_Relay_ONOFFStatus_1.Name = "cboScene_Relay_ONOFFStatus_1";
            this.cboScene_Relay_ONOFFStatus_1.Size = new Size(259, 20);
            this.cboScene_Relay_ONOFFStatus_1.TabIndex = 7;
            // 
            // btnSave_Scene_Relay_ONOFFStatus_1
            // 
            this.btnSave_Scene_Relay_ONOFFStatus_1.Location = new Point(426, 17);
            this.btnSave_Scene_Relay_ONOFFStatus_1.Name = "btnSave_Scene_Relay_ONOFFStatus_1";
            this.btnSave_Scene_Relay_ONOFFStatus_1.Size = new Size(75, 23);
            this.btnSave_Scene_Relay_ONOFFStatus_1.TabIndex = 3;
            this.btnSave_Scene_Relay_ONOFFStatus_1.TabStop = false;
            this.btnSave_Scene_Relay_ONOFFStatus_1.Text = "Save";
            this.btnSave_Scene_Relay_ONOFFStatus_1.UseVisualStyleBackColor = true;
            // 
            // lblScene_Relay_ONOFFStatus_1
            // 
            this.lblScene_Relay_ONOFFStatus_1.AutoSize = true;
            this.lblScene_Relay_ONOFFStatus_1.Location = new Point(6, 22);
            this.lblScene_Relay_ONOFFStatus_1.Name = "lblScene_Relay_ONOFFStatus_1";
            this.lblScene_Relay_ONOFFStatus_1.Size = new Size(89, 12);
            this.lblScene_Relay_ONOFFStatus_1.TabIndex = 6;
            this.lblScene_Relay_ONOFFStatus_1.Text = "ON/OFF Status:";
            // 
            // txtScene_Relay_Remark_1
            // 
            this.txtScene_Relay_Remark_1.BackColor = SystemColors.Info;
            this.txtScene_Relay_Remark_1.Location = new Point(161, 47);
            this.txtScene_Relay_Remark_1.MaxLength = 20;
            this.txtScene_Relay_Remark_1.Multiline = true;
            this.txtScene_Relay_Remark_1.Name = "txtScene_Relay_Remark_1";
            this.txtScene_Relay_Remark_1.ReadOnly = true;
            this.txtScene_Relay_Remark_1.ScrollBars = ScrollBars.Vertical;
            this.txtScene_Relay_Remark_1.Size = new Size(259, 42);
            this.txtScene_Relay_Remark_1.TabIndex = 2;
            // 
            // lblScene_Relay_Remark_1
            // 
            this.lblScene_Relay_Remark_1.AutoSize = true;
            this.lblScene_Relay_Remark_1.Location = new Point(6, 50);
            this.lblScene_Relay_Remark_1.Name = "lblScene_Relay_Remark_1";
            this.lblScene_Relay_Remark_1.Size = new Size(47, 12);
            this.lblScene_Relay_Remark_1.TabIndex = 3;
            this.lblScene_Relay_Remark_1.Text = "Remark:";
            // 
            // grpScene_Resume
            // 
            this.grpScene_Resume.Controls.Add(this.txtSceneNO);
            this.grpScene_Resume.Controls.Add(this.lblSceneNO);
            this.grpScene_Resume.Controls.Add(this.cboScene_Resume);
            this.grpScene_Resume.Controls.Add(this.btnSave_Scene_Resume);
            this.grpScene_Resume.Location = new Point(470, 6);
            this.grpScene_Resume.Name = "grpScene_Resume";
            this.grpScene_Resume.Size = new Size(519, 47);
            this.grpScene_Resume.TabIndex = 5;
            this.grpScene_Resume.TabStop = false;
            this.grpScene_Resume.Text = "Scene Resume When Power On";
            // 
            // txtSceneNO
            // 
            this.txtSceneNO.Location = new Point(167, 20);
            this.txtSceneNO.Name = "txtSceneNO";
            this.txtSceneNO.Size = new Size(60, 21);
            this.txtSceneNO.TabIndex = 13;
            this.txtSceneNO.Text = "0";
            this.txtSceneNO.TextAlign = HorizontalAlignment.Center;
            // 
            // lblSceneNO
            // 
            this.lblSceneNO.AutoSize = true;
            this.lblSceneNO.Location = new Point(12, 23);
            this.lblSceneNO.Name = "lblSceneNO";
            this.lblSceneNO.Size = new Size(65, 12);
            this.lblSceneNO.TabIndex = 12;
            this.lblSceneNO.Text = "Scene NO.:";
            // 
            // cboScene_Resume
            // 
            this.cboScene_Resume.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboScene_Resume.FormattingEnabled = true;
            this.cboScene_Resume.Location = new Point(233, 20);
            this.cboScene_Resume.Name = "cboScene_Resume";
            this.cboScene_Resume.Size = new Size(193, 20);
            this.cboScene_Resume.TabIndex = 11;
            // 
            // btnSave_Scene_Resume
            // 
            this.btnSave_Scene_Resume.Location = new Point(432, 18);
            this.btnSave_Scene_Resume.Name = "btnSave_Scene_Resume";
            this.btnSave_Scene_Resume.Size = new Size(75, 23);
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
            this.grpScene_Information.Location = new Point(6, 6);
            this.grpScene_Information.Name = "grpScene_Information";
            this.grpScene_Information.Size = new Size(458, 275);
            this.grpScene_Information.TabIndex = 4;
            this.grpScene_Information.TabStop = false;
            this.grpScene_Information.Text = "Scene Information";
            // 
            // picError
            // 
            this.picError.Image = ((Image)(resources.GetObject("picError.Image")));
            this.picError.Location = new Point(430, 73);
            this.picError.Name = "picError";
            this.picError.Size = new Size(16, 16);
            this.picError.TabIndex = 32;
            this.picError.TabStop = false;
            this.picError.Visible = false;
            // 
            // picModify
            // 
            this.picModify.Image = ((Image)(resources.GetObject("picModify.Image")));
            this.picModify.Location = new Point(408, 73);
            this.picModify.Name = "picModify";
            this.picModify.Size = new Size(16, 16);
            this.picModify.TabIndex = 31;
            this.picModify.TabStop = false;
            this.picModify.Visible = false;
            // 
            // picNormal
            // 
            this.picNormal.Image = ((Image)(resources.GetObject("picNormal.Image")));
            this.picNormal.Location = new Point(386, 73);
            this.picNormal.Name = "picNormal";
            this.picNormal.Size = new Size(16, 16);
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
            this.grpScene_Modification.Location = new Point(6, 220);
            this.grpScene_Modification.Name = "grpScene_Modification";
            this.grpScene_Modification.Size = new Size(446, 49);
            this.grpScene_Modification.TabIndex = 27;
            this.grpScene_Modification.TabStop = false;
            this.grpScene_Modification.Text = "Scene Modification";
            // 
            // btnModify_Scene_Remark
            // 
            this.btnModify_Scene_Remark.Location = new Point(6, 20);
            this.btnModify_Scene_Remark.Name = "btnModify_Scene_Remark";
            this.btnModify_Scene_Remark.Size = new Size(214, 23);
            this.btnModify_Scene_Remark.TabIndex = 9;
            this.btnModify_Scene_Remark.TabStop = false;
            this.btnModify_Scene_Remark.Text = "Modify Scene Remark";
            this.btnModify_Scene_Remark.UseVisualStyleBackColor = true;
            // 
            // btnModify_Scene_RunningTime
            // 
            this.btnModify_Scene_RunningTime.Location = new Point(226, 20);
            this.btnModify_Scene_RunningTime.Name = "btnModify_Scene_RunningTime";
            this.btnModify_Scene_RunningTime.Size = new Size(214, 23);
            this.btnModify_Scene_RunningTime.TabIndex = 10;
            this.btnModify_Scene_RunningTime.TabStop = false;
            this.btnModify_Scene_RunningTime.Text = "Modify Scene Running Time";
            this.btnModify_Scene_RunningTime.UseVisualStyleBackColor = true;
            // 
            // btnCancel_Scene_Modification
            // 
            this.btnCancel_Scene_Modification.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel_Scene_Modification.ForeColor = Color.Red;
            this.btnCancel_Scene_Modification.Location = new Point(336, 20);
            this.btnCancel_Scene_Modification.Name = "btnCancel_Scene_Modification";
            this.btnCancel_Scene_Modification.Size = new Size(104, 23);
            this.btnCancel_Scene_Modification.TabIndex = 12;
            this.btnCancel_Scene_Modification.Text = "Cancel";
            this.btnCancel_Scene_Modification.UseVisualStyleBackColor = true;
            this.btnCancel_Scene_Modification.Visible = false;
            // 
            // btnSave_Scene_Modification
            // 
            this.btnSave_Scene_Modification.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnSave_Scene_Modification.ForeColor = Color.Red;
            this.btnSave_Scene_Modification.Location = new Point(226, 20);
            this.btnSave_Scene_Modification.Name = "btnSave_Scene_Modification";
            this.btnSave_Scene_Modification.Size = new Size(104, 23);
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
            dataGridViewCellStyle1.BackColor = Color.Silver;
            this.dgvScene.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvScene.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvScene.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScene.Columns.AddRange(new DataGridViewColumn[] {
            this.colScene_NO,
            this.colScene_Remark,
            this.colScene_RunningTime,
            this.colScene_Status,
            this.colScene_StatusValue});
            this.dgvScene.Location = new Point(6, 47);
            this.dgvScene.MultiSelect = false;
            this.dgvScene.Name = "dgvScene";
            this.dgvScene.RowHeadersVisible = false;
            this.dgvScene.RowTemplate.Height = 23;
            this.dgvScene.ScrollBars = ScrollBars.Vertical;
            this.dgvScene.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvScene.Size = new Size(446, 167);
            this.dgvScene.TabIndex = 26;
            // 
            // colScene_NO
            // 
            this.colScene_NO.FillWeight = 40F;
            this.colScene_NO.HeaderText = "Scene NO.";
            this.colScene_NO.Name = "colScene_NO";
            this.colScene_NO.ReadOnly = true;
            this.colScene_NO.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colScene_Remark
            // 
            this.colScene_Remark.HeaderText = "Remark";
            this.colScene_Remark.MaxInputLength = 20;
            this.colScene_Remark.Name = "colScene_Remark";
            this.colScene_Remark.ReadOnly = true;
            this.colScene_Remark.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colScene_RunningTime
            // 
            this.colScene_RunningTime.HeaderText = "Running Time (mm:ss)";
            this.colScene_RunningTime.Name = "colScene_RunningTime";
            this.colScene_RunningTime.ReadOnly = true;
            this.colScene_RunningTime.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.colScene_StatusValue.Resizable = DataGridViewTriState.True;
            this.colScene_StatusValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colScene_StatusValue.Visible = false;
            // 
            // btnRead_Scene
            // 
            this.btnRead_Scene.Location = new Point(377, 18);
            this.btnRead_Scene.Name = "btnRead_Scene";
            this.btnRead_Scene.Size = new Size(75, 23);
            this.btnRead_Scene.TabIndex = 1;
            this.btnRead_Scene.Text = "Read";
            this.btnRead_Scene.UseVisualStyleBackColor = true;
            // 
            // lblSceneNO_From
            // 
            this.lblSceneNO_From.AutoSize = true;
            this.lblSceneNO_From.Location = new Point(6, 23);
            this.lblSceneNO_From.Name = "lblSceneNO_From";
            this.lblSceneNO_From.Size = new Size(131, 12);
            this.lblSceneNO_From.TabIndex = 7;
            this.lblSceneNO_From.Text = "Input Scene NO. From:";
            // 
            // lblSceneNO_To
            // 
            this.lblSceneNO_To.AutoSize = true;
            this.lblSceneNO_To.Location = new Point(249, 23);
            this.lblSceneNO_To.Name = "lblSceneNO_To";
            this.lblSceneNO_To.Size = new Size(17, 12);
            this.lblSceneNO_To.TabIndex = 9;
            this.lblSceneNO_To.Text = "To";
            // 
            // nudSceneNO_To
            // 
            this.nudSceneNO_To.Location = new Point(294, 20);
            this.nudSceneNO_To.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudSceneNO_To.Name = "nudSceneNO_To";
            this.nudSceneNO_To.Size = new Size(77, 21);
            this.nudSceneNO_To.TabIndex = 29;
            this.nudSceneNO_To.TextAlign = HorizontalAlignment.Center;
            this.nudSceneNO_To.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nudSceneNO_From
            // 
            this.nudSceneNO_From.Location = new Point(166, 20);
            this.nudSceneNO_From.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudSceneNO_From.Name = "nudSceneNO_From";
            this.nudSceneNO_From.Size = new Size(77, 21);
            this.nudSceneNO_From.TabIndex = 28;
            this.nudSceneNO_From.TextAlign = HorizontalAlignment.Center;
            // 
            // tpDryContact
            // 
            this.tpDryContact.ContextMenuStrip = this.cmsDryContact;
            this.tpDryContact.Controls.Add(this.grpEnableDryContact);
            this.tpDryContact.Controls.Add(this.grpCommand);
            this.tpDryContact.Controls.Add(this.grpDryContactInformation);
            this.tpDryContact.Location = new Point(4, 22);
            this.tpDryContact.Name = "tpDryContact";
            this.tpDryContact.Padding = new Padding(3);
            this.tpDryContact.Size = new Size(995, 287);
            this.tpDryContact.TabIndex = 3;
            this.tpDryContact.Text = "Dry Contact";
            this.tpDryContact.UseVisualStyleBackColor = true;
            // 
            // cmsDryContact
            // 
            this.cmsDryContact.Items.AddRange(new ToolStripItem[] {
            this.tsmRefresh_EnableDryContact,
            this.tsmRefresh_DryContactInformation,
            this.tsmRefresh_CommandsOfCurrentDryContact,
            this.toolStripSeparator3,
            this.tsmRefresh_All_DryContact});
            this.cmsDryContact.Name = "cmsDryContact";
            this.cmsDryContact.Size = new Size(324, 98);
            // 
            // tsmRefresh_EnableDryContact
            // 
            this.tsmRefresh_EnableDryContact.Image = ((Image)(resources.GetObject("tsmRefresh_EnableDryContact.Image")));
            this.tsmRefresh_EnableDryContact.Name = "tsmRefresh_EnableDryContact";
            this.tsmRefresh_EnableDryContact.Size = new Size(323, 22);
            this.tsmRefresh_EnableDryContact.Text = "Refresh Enable Dry Contact";
            // 
            // tsmRefresh_DryContactInformation
            // 
            this.tsmRefresh_DryContactInformation.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmRefresh_DryContact_Mode,
            this.tsmRefresh_DryContact_Remark,
            this.tsmRefresh_DryContact_Delay});
            this.tsmRefresh_DryContactInformation.Image = ((Image)(resources.GetObject("tsmRefresh_DryContactInformation.Image")));
            this.tsmRefresh_DryContactInformation.Name = "tsmRefresh_DryContactInformation";
            this.tsmRefresh_DryContactInformation.Size = new Size(323, 22);
            this.tsmRefresh_DryContactInformation.Text = "Refresh Dry Contact Information";
            // 
            // tsmRefresh_DryContact_Mode
            // 
            this.tsmRefresh_DryContact_Mode.Image = ((Image)(resources.GetObject("tsmRefresh_DryContact_Mode.Image")));
            this.tsmRefresh_DryContact_Mode.Name = "tsmRefresh_DryContact_Mode";
            this.tsmRefresh_DryContact_Mode.Size = new Size(241, 22);
            this.tsmRefresh_DryContact_Mode.Text = "Refresh Dry Contact Mode";
            // 
            // tsmRefresh_DryContact_Remark
            // 
            this.tsmRefresh_DryContact_Remark.Image = ((Image)(resources.GetObject("tsmRefresh_DryContact_Remark.Image")));
            this.tsmRefresh_DryContact_Remark.Name = "tsmRefresh_DryContact_Remark";
            this.tsmRefresh_DryContact_Remark.Size = new Size(241, 22);
            this.tsmRefresh_DryContact_Remark.Text = "Refresh Dry Contact Remark";
            // 
            // tsmRefresh_DryContact_Delay
            // 
            this.tsmRefresh_DryContact_Delay.Image = ((Image)(resources.GetObject("tsmRefresh_DryContact_Delay.Image")));
            this.tsmRefresh_DryContact_Delay.Name = "tsmRefresh_DryContact_Delay";
            this.tsmRefresh_DryContact_Delay.Size = new Size(241, 22);
            this.tsmRefresh_DryContact_Delay.Text = "Refresh Dry Contact Delay";
            // 
            // tsmRefresh_CommandsOfCurrentDryContact
            // 
            this.tsmRefresh_CommandsOfCurrentDryContact.Image = ((Image)(resources.GetObject("tsmRefresh_CommandsOfCurrentDryContact.Image")));
            this.tsmRefresh_CommandsOfCurrentDryContact.Name = "tsmRefresh_CommandsOfCurrentDryContact";
            this.tsmRefresh_CommandsOfCurrentDryContact.Size = new Size(323, 22);
            this.tsmRefresh_CommandsOfCurrentDryContact.Text = "Refresh Commands of current Dry Contact";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(320, 6);
            // 
            // tsmRefresh_All_DryContact
            // 
            this.tsmRefresh_All_DryContact.ForeColor = Color.Red;
            this.tsmRefresh_All_DryContact.Image = ((Image)(resources.GetObject("tsmRefresh_All_DryContact.Image")));
            this.tsmRefresh_All_DryContact.Name = "tsmRefresh_All_DryContact";
            this.tsmRefresh_All_DryContact.Size = new Size(323, 22);
            this.tsmRefresh_All_DryContact.Text = "Refresh All";
            // 
            // grpEnableDryContact
            // 
            this.grpEnableDryContact.Controls.Add(this.btnSave_EnableDryContact);
            this.grpEnableDryContact.Controls.Add(this.chkEnableDryContact4);
            this.grpEnableDryContact.Controls.Add(this.chkEnableDryContact3);
            this.grpEnableDryContact.Controls.Add(this.chkEnableDryContact2);
            this.grpEnableDryContact.Controls.Add(this.chkEnableDryContact1);
            this.grpEnableDryContact.Location = new Point(6, 6);
            this.grpEnableDryContact.Name = "grpEnableDryContact";
            this.grpEnableDryContact.Size = new Size(468, 67);
            this.grpEnableDryContact.TabIndex = 6;
            this.grpEnableDryContact.TabStop = false;
            this.grpEnableDryContact.Text = "Enable Dry Contact";
            // 
            // btnSave_EnableDryContact
            // 
            this.btnSave_EnableDryContact.Font = new Font("宋体", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnSave_EnableDryContact.ForeColor = Color.Red;
            this.btnSave_EnableDryContact.Location = new Point(358, 20);
            this.btnSave_EnableDryContact.Name = "btnSave_EnableDryContact";
            this.btnSave_EnableDryContact.Size = new Size(104, 38);
            this.btnSave_EnableDryContact.TabIndex = 4;
            this.btnSave_EnableDryContact.Text = "Save";
            this.btnSave_EnableDryContact.UseVisualStyleBackColor = true;
            // 
            // chkEnableDryContact4
            // 
            this.chkEnableDryContact4.AutoSize = true;
            this.chkEnableDryContact4.Location = new Point(182, 42);
            this.chkEnableDryContact4.Name = "chkEnableDryContact4";
            this.chkEnableDryContact4.Size = new Size(144, 16);
            this.chkEnableDryContact4.TabIndex = 3;
            this.chkEnableDryContact4.Text = "Enable Dry Contact 4";
            this.chkEnableDryContact4.UseVisualStyleBackColor = true;
            // 
            // chkEnableDryContact3
            // 
            this.chkEnableDryContact3.AutoSize = true;
            this.chkEnableDryContact3.Location = new Point(6, 42);
            this.chkEnableDryContact3.Name = "chkEnableDryContact3";
            this.chkEnableDryContact3.Size = new Size(144, 16);
            this.chkEnableDryContact3.TabIndex = 2;
            this.chkEnableDryContact3.Text = "Enable Dry Contact 3";
            this.chkEnableDryContact3.UseVisualStyleBackColor = true;
            // 
            // chkEnableDryContact2
            // 
            this.chkEnableDryContact2.AutoSize = true;
            this.chkEnableDryContact2.Location = new Point(182, 20);
            this.chkEnableDryContact2.Name = "chkEnableDryContact2";
            this.chkEnableDryContact2.Size = new Size(144, 16);
            this.chkEnableDryContact2.TabIndex = 1;
            this.chkEnableDryContact2.Text = "Enable Dry Contact 2";
            this.chkEnableDryContact2.UseVisualStyleBackColor = true;
            // 
            // chkEnableDryContact1
            // 
            this.chkEnableDryContact1.AutoSize = true;
            this.chkEnableDryContact1.Location = new Point(6, 20);
            this.chkEnableDryContact1.Name = "chkEnableDryContact1";
            this.chkEnableDryContact1.Size = new Size(144, 16);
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
            this.grpCommand.Location = new Point(480, 6);
            this.grpCommand.Name = "grpCommand";
            this.grpCommand.Size = new Size(662, 419);
            this.grpCommand.TabIndex = 8;
            this.grpCommand.TabStop = false;
            this.grpCommand.Text = "Commands of current Dry Contact";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new Point(581, 18);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(75, 23);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            // 
            // txtCommand_To
            // 
            this.txtCommand_To.Location = new Point(433, 20);
            this.txtCommand_To.Name = "txtCommand_To";
            this.txtCommand_To.Size = new Size(100, 21);
            this.txtCommand_To.TabIndex = 5;
            this.txtCommand_To.Text = "3";
            this.txtCommand_To.TextAlign = HorizontalAlignment.Center;
            // 
            // lblCommand_To
            // 
            this.lblCommand_To.AutoSize = true;
            this.lblCommand_To.Location = new Point(376, 24);
            this.lblCommand_To.Name = "lblCommand_To";
            this.lblCommand_To.Size = new Size(17, 12);
            this.lblCommand_To.TabIndex = 4;
            this.lblCommand_To.Text = "to";
            // 
            // txtCommand_From
            // 
            this.txtCommand_From.Location = new Point(235, 20);
            this.txtCommand_From.Name = "txtCommand_From";
            this.txtCommand_From.Size = new Size(100, 21);
            this.txtCommand_From.TabIndex = 3;
            this.txtCommand_From.Text = "1";
            this.txtCommand_From.TextAlign = HorizontalAlignment.Center;
            // 
            // lblCommand_From
            // 
            this.lblCommand_From.AutoSize = true;
            this.lblCommand_From.Location = new Point(6, 23);
            this.lblCommand_From.Name = "lblCommand_From";
            this.lblCommand_From.Size = new Size(179, 12);
            this.lblCommand_From.TabIndex = 2;
            this.lblCommand_From.Text = "Input Command NO. from (1~15)";
            // 
            // dgvCommandsOfCurrentDryContact
            // 
            this.dgvCommandsOfCurrentDryContact.AllowUserToAddRows = false;
            this.dgvCommandsOfCurrentDryContact.AllowUserToDeleteRows = false;
            this.dgvCommandsOfCurrentDryContact.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = Color.LightGray;
            this.dgvCommandsOfCurrentDryContact.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCommandsOfCurrentDryContact.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCommandsOfCurrentDryContact.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCommandsOfCurrentDryContact.Columns.AddRange(new DataGridViewColumn[] {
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
            this.dgvCommandsOfCurrentDryContact.Location = new Point(6, 47);
            this.dgvCommandsOfCurrentDryContact.MultiSelect = false;
            this.dgvCommandsOfCurrentDryContact.Name = "dgvCommandsOfCurrentDryContact";
            this.dgvCommandsOfCurrentDryContact.ReadOnly = true;
            this.dgvCommandsOfCurrentDryContact.RowHeadersVisible = false;
            this.dgvCommandsOfCurrentDryContact.RowTemplate.Height = 23;
            this.dgvCommandsOfCurrentDryContact.ScrollBars = ScrollBars.None;
            this.dgvCommandsOfCurrentDryContact.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCommandsOfCurrentDryContact.Size = new Size(650, 366);
            this.dgvCommandsOfCurrentDryContact.TabIndex = 1;
            // 
            // colCommand_NO
            // 
            this.colCommand_NO.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colCommand_NO.FillWeight = 40F;
            this.colCommand_NO.HeaderText = "NO.";
            this.colCommand_NO.Name = "colCommand_NO";
            this.colCommand_NO.ReadOnly = true;
            this.colCommand_NO.Resizable = DataGridViewTriState.False;
            this.colCommand_NO.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCommand_NO.Width = 44;
            // 
            // colCommand_SubnetID
            // 
            this.colCommand_SubnetID.FillWeight = 75F;
            this.colCommand_SubnetID.HeaderText = "Subnet ID";
            this.colCommand_SubnetID.Name = "colCommand_SubnetID";
            this.colCommand_SubnetID.ReadOnly = true;
            this.colCommand_SubnetID.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colCommand_DeviceID
            // 
            this.colCommand_DeviceID.FillWeight = 75F;
            this.colCommand_DeviceID.HeaderText = "Device ID";
            this.colCommand_DeviceID.Name = "colCommand_DeviceID";
            this.colCommand_DeviceID.ReadOnly = true;
            this.colCommand_DeviceID.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.colCommand_Type.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.colCommand_Parameter1.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.colCommand_Parameter2.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.colCommand_Parameter3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // grpDryContactInformation
            // 
            this.grpDryContactInformation.Controls.Add(this.lblEdit);
            this.grpDryContactInformation.Controls.Add(this.dgvDryContactInformation);
            this.grpDryContactInformation.Controls.Add(this.chkType);
            this.grpDryContactInformation.Controls.Add(this.chkMode);
            this.grpDryContactInformation.Controls.Add(this.chkRemark);
            this.grpDryContactInformation.Controls.Add(this.chkDelay);
            this.grpDryContactInformation.Location = new Point(6, 79);
            this.grpDryContactInformation.Name = "grpDryContactInformation";
            this.grpDryContactInformation.Size = new Size(468, 346);
            this.grpDryContactInformation.TabIndex = 7;
            this.grpDryContactInformation.TabStop = false;
            this.grpDryContactInformation.Text = "Dry Contact Information";
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Location = new Point(6, 25);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new Size(35, 12);
            this.lblEdit.TabIndex = 3;
            this.lblEdit.Text = "Edit:";
            // 
            // dgvDryContactInformation
            // 
            this.dgvDryContactInformation.AllowUserToAddRows = false;
            this.dgvDryContactInformation.AllowUserToDeleteRows = false;
            this.dgvDryContactInformation.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = Color.LightGray;
            this.dgvDryContactInformation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDryContactInformation.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDryContactInformation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDryContactInformation.Columns.AddRange(new DataGridViewColumn[] {
            this.colNO,
            this.colType_Value,
            this.colType,
            this.colMode_Value,
            this.colMode,
            this.colStatus,
            this.colRemark,
            this.colDelay});
            this.dgvDryContactInformation.Location = new Point(6, 49);
            this.dgvDryContactInformation.MultiSelect = false;
            this.dgvDryContactInformation.Name = "dgvDryContactInformation";
            this.dgvDryContactInformation.ReadOnly = true;
            this.dgvDryContactInformation.RowHeadersVisible = false;
            this.dgvDryContactInformation.RowTemplate.Height = 23;
            this.dgvDryContactInformation.ScrollBars = ScrollBars.None;
            this.dgvDryContactInformation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDryContactInformation.Size = new Size(456, 291);
            this.dgvDryContactInformation.TabIndex = 0;
            // 
            // colNO
            // 
            this.colNO.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colNO.FillWeight = 50F;
            this.colNO.HeaderText = "NO.";
            this.colNO.Name = "colNO";
            this.colNO.ReadOnly = true;
            this.colNO.Resizable = DataGridViewTriState.False;
            this.colNO.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.colType.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.colMode.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colStatus
            // 
            this.colStatus.FillWeight = 60F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colRemark
            // 
            this.colRemark.HeaderText = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.ReadOnly = true;
            this.colRemark.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colDelay
            // 
            this.colDelay.HeaderText = "Delay(mm:ss)";
            this.colDelay.Name = "colDelay";
            this.colDelay.ReadOnly = true;
            this.colDelay.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // chkType
            // 
            this.chkType.Appearance = Appearance.Button;
            this.chkType.Location = new Point(51, 20);
            this.chkType.Name = "chkType";
            this.chkType.Size = new Size(89, 23);
            this.chkType.TabIndex = 8;
            this.chkType.Text = "Type";
            this.chkType.TextAlign = ContentAlignment.MiddleCenter;
            this.chkType.UseVisualStyleBackColor = true;
            // 
            // chkMode
            // 
            this.chkMode.Appearance = Appearance.Button;
            this.chkMode.Location = new Point(141, 20);
            this.chkMode.Name = "chkMode";
            this.chkMode.Size = new Size(89, 23);
            this.chkMode.TabIndex = 9;
            this.chkMode.Text = "Mode";
            this.chkMode.TextAlign = ContentAlignment.MiddleCenter;
            this.chkMode.UseVisualStyleBackColor = true;
            // 
            // chkRemark
            // 
            this.chkRemark.Appearance = Appearance.Button;
            this.chkRemark.Location = new Point(282, 20);
            this.chkRemark.Name = "chkRemark";
            this.chkRemark.Size = new Size(89, 23);
            this.chkRemark.TabIndex = 10;
            this.chkRemark.Text = "Remark";
            this.chkRemark.TextAlign = ContentAlignment.MiddleCenter;
            this.chkRemark.UseVisualStyleBackColor = true;
            // 
            // chkDelay
            // 
            this.chkDelay.Appearance = Appearance.Button;
            this.chkDelay.Location = new Point(372, 20);
            this.chkDelay.Name = "chkDelay";
            this.chkDelay.Size = new Size(90, 23);
            this.chkDelay.TabIndex = 11;
            this.chkDelay.Text = "Delay";
            this.chkDelay.TextAlign = ContentAlignment.MiddleCenter;
            this.chkDelay.UseVisualStyleBackColor = true;
            // 
            // frmTouchSwitch_2R
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(722, 312);
            this.Name = "frmTouchSwitch_2R";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Trail Click - 2R";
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
            this.tpScene.ResumeLayout(false);
            this.grpScene_Channel.ResumeLayout(false);
            this.grpScene_Relay_2.ResumeLayout(false);
            this.grpScene_Relay_2.PerformLayout();
            this.grpScene_Relay_1.ResumeLayout(false);
            this.grpScene_Relay_1.PerformLayout();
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

        /// <summary>
        /// Tab pages added to the base class's tbcDevice; their Name values are the strings
        /// tbcDevice_SelectedIndexChanged switches on.
        /// </summary>
        private TabPage tpChannel;
        private TabPage tpScene;
        private TabPage tpDryContact;
        private GroupBox grpChannel;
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
        private GroupBox grpScene_Resume;
        private Label lblSceneNO;
        private ComboBox cboScene_Resume;
        private Button btnSave_Scene_Resume;
        private GroupBox grpScene_Information;
        /// <summary>
        /// Scene grid with columns number, remark, running time, status image and hidden status
        /// value; remark and running time must stay at indexes 1 and 2 for
        /// dgvScene_CellValueChanged.
        /// </summary>
        private DataGridView dgvScene;
        private Button btnRead_Scene;
        private Label lblSceneNO_From;
        private Label lblSceneNO_To;
        /// <summary>
        /// Resume scene number; read by byte.TryParse in the resume save, so only 0 to 255 is
        /// accepted.
        /// </summary>
        private TextBox txtSceneNO;
        private GroupBox grpScene_Modification;
        private Button btnModify_Scene_Remark;
        private Button btnSave_Scene_Modification;
        private Button btnModify_Scene_RunningTime;
        /// <summary>
        /// Upper end of the scene read range, maximum 12, which keeps the byte loop in ReadScene
        /// from wrapping.
        /// </summary>
        private NumericUpDown nudSceneNO_To;
        private NumericUpDown nudSceneNO_From;
        /// <summary>
        /// Hidden images whose Image the scene status column copies: picNormal for 0, picModify for
        /// 1, picError for 2.
        /// </summary>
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
        /// <summary>
        /// Upper command number for the command read, starting at "3";
        /// ReadCommandsOfCurrentDryContact changes it by contact type.
        /// </summary>
        private TextBox txtCommand_To;
        private Label lblCommand_To;
        private TextBox txtCommand_From;
        private Label lblCommand_From;
        /// <summary>
        /// Read-only list of the current contact's commands, rebuilt on each command read; hidden
        /// ID columns keep the raw bytes beside the text.
        /// </summary>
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
        /// <summary>
        /// Dry contact rows built from the type reply; mode, remark, delay and command reads find
        /// rows through colNO and colStatus.
        /// </summary>
        private DataGridView dgvDryContactInformation;
        private DataGridViewTextBoxColumn colNO;
        /// <summary>
        /// Hidden raw type byte per row; many paths test it with int.Parse, with 0 meaning a
        /// two-row mechanical contact.
        /// </summary>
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
        /// <summary>
        /// Hidden status value, 0 normal, 1 modified, 2 failed; the save loops unbox it as int, so
        /// it must always hold a boxed int.
        /// </summary>
        private DataGridViewTextBoxColumn colScene_StatusValue;
        private GroupBox grpRelay_2;
        private Button btnSave_Protection_2;
        private Button btnSave_SwitchingOn_2;
        private NumericUpDown nudProtection_2;
        private Label lblDelay_Protection_2;
        /// <summary>
        /// Relay 2 switching-on delay in tenths, one decimal place, from 0 to 25.
        /// </summary>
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

        #endregion
    }
}
