/*
 * Drives a three-tab editor for a device with two dimmer channels, one relay and several dry
 * contacts. Each read or write fills the shared Variable.udpPackage, sends it with
 * Variable.udpSocket.Send and usually waits a fixed Function.Delay. No send method reads a result
 * back: incoming data reaches the controls and grids only through _OnDataArrival, which switches
 * on the operate code. Each scene row keeps a SceneInfo struct in its Tag as its last confirmed
 * values, and a status column marks the row normal (0), modified (1) or failed (2). The isRead and
 * isScan flags mute event handlers while a batch of requests rebuilds a grid. dgvr_Saved and the
 * two saved running-time bytes let a save reply update the row that was sent. Changing tabs
 * resizes the form and, when both device IDs are nonzero, starts that tab's reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Products
{
    public partial class frmTouchSwitch_2D1R : BaseForm_General
    {
        /// <summary>
        /// True while ReadScene sends its batch. The scene handlers that test it then leave Tag
        /// values, the status column and the scroll bars alone, so filling the grid does not look
        /// like a user edit.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Current scene-grid editing mode: empty, "Scene Remark" or "Scene Running Time". The
        /// Modify buttons set it and Cancel clears it. dgvScene_CellClick opens the time picker
        /// only in the running-time mode, and btnSave_Scene_Modification chooses its message layout
        /// from it.
        /// </summary>
        private string modify = string.Empty;
        /// <summary>
        /// Scratch copy shared by many handlers. SceneInfo is a struct, so reading a row's Tag
        /// unboxes a copy, and an edit counts only after it is written back to the Tag. Assigning
        /// it to a Tag boxes a fresh copy, so two rows never share one instance.
        /// </summary>
        private SceneInfo sceneInfo = new SceneInfo();
        /// <summary>
        /// One DateTimePicker reused for every running-time cell. dgvScene_CellClick moves it over
        /// the clicked cell and dgvScene_CellLeave hides it.
        /// </summary>
        private DateTimePicker date = new DateTimePicker();
        /// <summary>
        /// Row whose scene record was sent last. The 0x0009 branch of _OnDataArrival marks this
        /// row, so it must be set before the send. When it is null, that branch has no row to
        /// update.
        /// </summary>
        private DataGridViewRow dgvr_Saved = null;
        /// <summary>
        /// Running-time bytes last sent with dgvr_Saved. They are copied into that row's SceneInfo
        /// only when the reply's first byte is 0xF8, so after a failure the Tag keeps the old time.
        /// </summary>
        private byte running_High_Saved = 0;
        private byte running_Low_Saved = 0;
        /// <summary>
        /// Contact number given to the rows that GetDryContactType adds next. ReadDryContactType
        /// resets it to 1 before asking for types, so contact numbers are one-based, while requests
        /// send the number minus 1.
        /// </summary>
        private int row = 0;
        /// <summary>
        /// True while ReadDryContactType rebuilds the dry-contact grid. The grid click handler and
        /// btnConfirm skip their command reads while it is set.
        /// </summary>
        private bool isScan = false;

        public frmTouchSwitch_2D1R()
        {
            // InitializeComponent creates every control the wiring below refers to, so it has to
            // run first.
            InitializeComponent();

            // The combo-box items are added only in this Load handler. Setting SelectedIndex on an
            // empty ComboBox throws, so the reply code checks Items.Count before it sets an index.
            Load += new EventHandler(frmTouchSwitch_2D1R_Load);

            tsmRefresh_Dimmer_LowerLimit.Click += new EventHandler(tsmRefresh_Dimmer_LowerLimit_Click);
            tsmRefresh_Dimmer_HigherLimit.Click += new EventHandler(tsmRefresh_Dimmer_HigherLimit_Click);
            tsmRefresh_Dimmer_Remark.Click += new EventHandler(tsmRefresh_Dimmer_Remark_Click);
            tsmRefresh_Dimmer.Click += new EventHandler(tsmRefresh_Dimmer_Click);
            tsmRefresh_Relay_SwitchingOn.Click += new EventHandler(tsmRefresh_Relay_SwitchingOn_Click);
            tsmRefresh_Relay_Protection.Click += new EventHandler(tsmRefresh_Relay_Protection_Click);
            tsmRefresh_Relay_Remark.Click += new EventHandler(tsmRefresh_Relay_Remark_Click);
            tsmRefresh_Relay.Click += new EventHandler(tsmRefresh_Relay_Click);
            tsmRefresh_All.Click += new EventHandler(tsmRefresh_All_Click);

            // Both dimmer limit buttons share one handler, and that handler saves the limits of
            // both dimmers together.
            btnSave_LowerLimit_HigherLimit_1.Click += new EventHandler(btnSave_LowerLimit_HigherLimit_Click);
            btnSave_LowerLimit_HigherLimit_2.Click += new EventHandler(btnSave_LowerLimit_HigherLimit_Click);
            btnSave_Remark_Dimmer_1.Click += new EventHandler(btnSave_Remark_Dimmer_1_Click);
            btnSave_Remark_Dimmer_2.Click += new EventHandler(btnSave_Remark_Dimmer_2_Click);
            btnSave_SwitchingOn.Click += new EventHandler(btnSave_SwitchingOn_Click);
            btnSave_Protection.Click += new EventHandler(btnSave_Protection_Click);
            btnSave_Remark_Relay.Click += new EventHandler(btnSave_Remark_Relay_Click);

            dgvScene.SelectionChanged += new EventHandler(dgvScene_SelectionChanged);

            btnRead_Scene.Click += new EventHandler(btnRead_Scene_Click);
            cboScene_Resume.SelectedIndexChanged += new EventHandler(cboScene_Resume_SelectedIndexChanged);
            btnSave_Scene_Resume.Click += new EventHandler(btnSave_Scene_Resume_Click);

            // The two intensity buttons and the relay button share one handler. It sends the whole
            // scene record, so pressing any of them sends all three channel values.
            btnSave_Scene_Dimmer_Intensity_1.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            btnSave_Scene_Dimmer_Intensity_2.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            btnSave_Scene_Relay_ONOFFStatus.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);

            nudScene_Dimmer_Intensity_1.ValueChanged += new EventHandler(nudScene_Dimmer_Intensity_1_ValueChanged);
            hsbScene_Dimmer_Intensity_1.ValueChanged += new EventHandler(hsbScene_Dimmer_Intensity_1_ValueChanged);
            nudScene_Dimmer_Intensity_2.ValueChanged += new EventHandler(nudScene_Dimmer_Intensity_2_ValueChanged);
            hsbScene_Dimmer_Intensity_2.ValueChanged += new EventHandler(hsbScene_Dimmer_Intensity_2_ValueChanged);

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

            // Clicking the information grid and pressing Confirm both lead to
            // ReadCommandsOfCurrentDryContact.
            dgvDryContactInformation.SelectionChanged += new EventHandler(dgvDryContactInformation_SelectionChanged);
            dgvDryContactInformation.Click += new EventHandler(dgvDryContactInformation_Click);
            btnConfirm.Click += new EventHandler(btnConfirm_Click);

            chkType.Click += new EventHandler(chkType_Click);
            chkMode.Click += new EventHandler(chkMode_Click);
            chkRemark.Click += new EventHandler(chkRemark_Click);
            chkDelay.Click += new EventHandler(chkDelay_Click);

            dgvCommandsOfCurrentDryContact.CellDoubleClick += new DataGridViewCellEventHandler(dgvCommandsOfCurrentDryContact_CellDoubleClick);

            // An edit in the remark or running-time column marks its row modified. Cell clicks
            // show the time picker and leaving a cell hides it.
            dgvScene.CellValueChanged += new DataGridViewCellEventHandler(dgvScene_CellValueChanged);
            dgvScene.CellClick += new DataGridViewCellEventHandler(dgvScene_CellClick);
            dgvScene.CellLeave += new DataGridViewCellEventHandler(dgvScene_CellLeave);

            cboScene_Relay_ONOFFStatus.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_SelectedIndexChanged);
        }

        /// <summary>
        /// Stores the relay choice in the current row's SceneInfo as 0 for OFF (index 0) or 100 for
        /// ON (index 1). It does nothing while isRead is set, so a reply that sets the combo does
        /// not rewrite a row.
        /// </summary>
        private void cboScene_Relay_ONOFFStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                if (dgvScene.CurrentRow != null)
                {
                    // Unbox, change, then box again. The copy taken from Tag must be stored back,
                    // or the change is lost.
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.onoffStatus = (byte)(cboScene_Relay_ONOFFStatus.SelectedIndex * 100);
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }

        /// <summary>
        /// Hides the shared picker whenever focus leaves a scene cell, so it does not stay over a
        /// row the user has left.
        /// </summary>
        private void dgvScene_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            date.Visible = false;
        }

        /// <summary>
        /// Acts only in running-time mode and only for column index 2 (colScene_RunningTime) below
        /// the header. It lays the shared picker over the clicked cell at the cell's size, shown as
        /// an mm:ss up-down.
        /// </summary>
        private void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Rectangle rect = dgvScene.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

            switch (modify)
            {
                case "Scene Running Time":
                    // RowIndex -1 is the header row; header clicks also reach this handler.
                    if (e.ColumnIndex == 2 && e.RowIndex != -1)
                    {
                        date.Top = rect.Top + 1;
                        date.Left = rect.Left;
                        date.Height = rect.Height;
                        date.Width = rect.Width;

                        // With the grid as parent, the picker's Top and Left are grid coordinates,
                        // the same frame as the rectangle from GetCellDisplayRectangle.
                        date.Parent = dgvScene;
                        date.Format = DateTimePickerFormat.Custom;
                        date.CustomFormat = "mm:ss";
                        date.ShowUpDown = true;
                        date.Visible = true;

                        // Prefixing "00:" makes the cell's "mm:ss" parse as hours:minutes:seconds
                        // with hour zero. For example, "02:30" becomes 00:02:30. The cell must
                        // already hold mm:ss text from a running-time reply.
                        // An empty cell, or one past 59:59, starts the picker at 00:00.
                        DateTime parsedTime;
                        date.Value = DateTime.TryParse("00:" + Convert.ToString(dgvScene.CurrentCell.Value), out parsedTime) ? parsedTime : DateTime.Today;

                        date.ValueChanged += new EventHandler(date_ValueChanged);

                        // Calling the handler directly writes the picker's value into the cell at
                        // once as two-digit mm:ss. A blank cell therefore becomes "00:00". Because
                        // this is column 2, the write can mark the row modified through
                        // dgvScene_CellValueChanged.
                        date_ValueChanged(null, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes only minutes and seconds and drops the hour. For example, a picker value of
        /// 00:05:07 becomes "05:07". The text goes to CurrentRow, the row that was clicked.
        /// </summary>
        private void date_ValueChanged(object sender, EventArgs e)
        {
            dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value = date.Value.Minute.ToString("00") + ":" + date.Value.Second.ToString("00");
        }

        /// <summary>
        /// Column 1 is colScene_Remark and column 2 is colScene_RunningTime. A change in either one
        /// outside a read sets the modify icon and status value 1, and the batch save uses that
        /// value to choose rows.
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
        /// Leaves editing mode and undoes unsaved grid edits. It rebuilds each row's remark and
        /// running time from its Tag, which holds the last values confirmed by a reply or a load,
        /// and sets every status back to 0.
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
                // The Tag keeps the time as seconds split into two bytes: high 1 and low 44 give
                // 1*256+44 = 300 s, shown as "05:00". Writing these cells raises CellValueChanged,
                // which marks the row modified, but the next two lines set the status back to
                // normal.
                dgvr.Cells["colScene_RunningTime"].Value = ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) / 60).ToString("00") + ":" + ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) % 60).ToString("00");
                dgvr.Cells["colScene_Status"].Value = picNormal.Image;
                dgvr.Cells["colScene_StatusValue"].Value = 0;
            }

            // Reloads the scene channel controls from the current row's Tag so they match the
            // values the grid now holds.
            if (dgvScene.CurrentRow != null)
            {
                sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;

                nudScene_Dimmer_Intensity_1.Value = sceneInfo.intensity1;
                nudScene_Dimmer_Intensity_2.Value = sceneInfo.intensity2;
                // onoffStatus is stored as 0 or 100, so dividing by 100 gives combo index 0 or 1.
                cboScene_Relay_ONOFFStatus.SelectedIndex = sceneInfo.onoffStatus / 100;
            }
        }

        /// <summary>
        /// Sends every row marked modified, in the layout chosen by modify. Remark mode sends one
        /// 22-byte remark message per row. Running-time mode sends one 7-byte scene record per row,
        /// taking intensities and relay from the Tag. The 61479 and 0x0009 branches of
        /// _OnDataArrival update each row's status from the replies.
        /// </summary>
        private void btnSave_Scene_Modification_Click(object sender, EventArgs e)
        {
            // The first byte of each scene message is fixed at 1, the same value ReadScene_Remark
            // and ReadScene_RunningTime send.
            byte subnetID = 1;
            byte sceneNO = 0;

            switch (modify)
            {
                case "Scene Remark":
                    this.Cursor = Cursors.WaitCursor;

                    foreach (DataGridViewRow dgvr in dgvScene.Rows)
                    {
                        // colScene_NO holds a boxed byte written by the 61477 branch, so unboxing
                        // to byte matches the stored type.
                        sceneNO = (byte)dgvr.Cells["colScene_NO"].Value;

                        // Rows with status value 1 or 2 are sent. Value 2 marks a row whose
                        // earlier record save got a failure reply, so such a row is sent again
                        // here.
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            string remark = dgvr.Cells["colScene_Remark"].Value.ToString().Trim();

                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 0xF026;
                            // Layout: byte 0 is the fixed 1, byte 1 the scene number, and bytes 2
                            // to 21 the remark padded with ASCII 32 (space). For "Hall", bytes 2
                            // to 5 hold the text and bytes 6 to 21 stay spaces. The column's
                            // MaxInputLength of 20 caps typed text at those 20 bytes.
                            Variable.udpPackage.addtional = new byte[22];
                            Variable.udpPackage.addtional[0] = subnetID;
                            Variable.udpPackage.addtional[1] = sceneNO;

                            for (int i = 2; i < 22; i++)
                                Variable.udpPackage.addtional[i] = 32;

                            byte[] bTemp = System.Text.Encoding.ASCII.GetBytes(remark.Trim());
                            Array.Copy(bTemp, 0, Variable.udpPackage.addtional, 2, bTemp.Length);

                            Variable.udpSocket.Send();
                            // Waits 200 ms after each send before moving on to the next row.
                            Function.Delay(200, false);
                        }
                    }

                    this.Cursor = Cursors.Default;

                    btnModify_Scene_Remark.Enabled = true;
                    btnModify_Scene_RunningTime.Enabled = true;
                    btnModify_Scene_Remark.Visible = true;
                    btnModify_Scene_RunningTime.Visible = true;
                    btnSave_Scene_Modification.Visible = false;
                    btnCancel_Scene_Modification.Visible = false;
                    dgvScene.Columns["colScene_Remark"].ReadOnly = true;
                    break;
                case "Scene Running Time":
                    // Clearing modify first stops dgvScene_CellClick from opening the picker again
                    // while rows are being sent.
                    modify = string.Empty;

                    this.Cursor = Cursors.WaitCursor;

                    // Reset so that, when no row qualifies, a later reply has no row to mark.
                    dgvr_Saved = null;

                    foreach (DataGridViewRow dgvr in dgvScene.Rows)
                    {
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            // Switching Selected off and on again highlights the row being sent.
                            dgvr.Selected = false;
                            dgvr.Selected = true;

                            // dgvr_Saved and the saved bytes stay on this row through the 300 ms
                            // pause after its send, until the next qualifying row replaces them.
                            dgvr_Saved = dgvr;

                            sceneInfo = (SceneInfo)dgvr.Tag;
                            sceneNO = sceneInfo.sceneNO;
                            byte intensity1 = sceneInfo.intensity1;
                            byte intensity2 = sceneInfo.intensity2;
                            byte onoffStatus = sceneInfo.onoffStatus;                         

                            // A null cell is sent as 00:00. The text is split at ':' into minutes
                            // and seconds: "02:30" gives 2*60+30 = 150 s, high byte 0 and low byte
                            // 150, and "05:00" gives 300 s, high 1 and low 44.
                            string runningTime = dgvr.Cells["colScene_RunningTime"].Value == null ? "00:00" : dgvr.Cells["colScene_RunningTime"].Value.ToString();
                            string[] times = runningTime.Split(':');
                            int tempTime = int.Parse(times[0]) * 60 + int.Parse(times[1]);
                            byte runningTime_High = (byte)(tempTime / 256);
                            byte runningTime_Low = (byte)(tempTime % 256);

                            running_High_Saved = runningTime_High;
                            running_Low_Saved = runningTime_Low;

                            // Record layout: the fixed 1, scene number, running time high and low,
                            // dimmer 1 and dimmer 2 intensity, then the relay value 0 or 100.
                            // btnSave_Scene_Intensity_ONOFFStatus_Click sends the same layout.
                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 0x0008;
                            Variable.udpPackage.addtional = new byte[7];
                            Variable.udpPackage.addtional[0] = subnetID;
                            Variable.udpPackage.addtional[1] = sceneNO;
                            Variable.udpPackage.addtional[2] = runningTime_High;
                            Variable.udpPackage.addtional[3] = runningTime_Low;
                            Variable.udpPackage.addtional[4] = intensity1;
                            Variable.udpPackage.addtional[5] = intensity2;
                            Variable.udpPackage.addtional[6] = onoffStatus;
                            Variable.udpSocket.Send();
                            Function.Delay(300, false);
                        }
                    }

                    this.Cursor = Cursors.Default;

                    btnModify_Scene_Remark.Enabled = true;
                    btnModify_Scene_RunningTime.Enabled = true;
                    btnModify_Scene_Remark.Visible = true;
                    btnModify_Scene_RunningTime.Visible = true;
                    btnSave_Scene_Modification.Visible = false;
                    btnCancel_Scene_Modification.Visible = false;
                    this.Cursor = Cursors.Default;
                    break;
            }
        }

        /// <summary>
        /// Enters running-time mode. It disables the remark button and puts Save and Cancel where
        /// the Modify button was, with Cancel 6 pixels to the right. The column stays read-only, so
        /// times are edited only through the picker that dgvScene_CellClick opens.
        /// </summary>
        private void btnModify_Scene_RunningTime_Click(object sender, EventArgs e)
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
        /// Enters remark mode the same way and makes colScene_Remark editable, so typed changes
        /// reach dgvScene_CellValueChanged and mark their rows.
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
            dgvScene.Columns["colScene_Remark"].ReadOnly = false;
        }

        #region ***scene***
        /// <summary>
        /// The scroll bar's Maximum is 109. With the ScrollBar default LargeChange of 10, the
        /// highest value a user can reach is 109 - 10 + 1 = 100, the up-down's default maximum.
        /// </summary>
        private void hsbScene_Dimmer_Intensity_1_ValueChanged(object sender, EventArgs e)
        {
            // Setting the up-down raises its ValueChanged event, and that handler writes the
            // intensity into the scene's Tag.
            nudScene_Dimmer_Intensity_1.Value = hsbScene_Dimmer_Intensity_1.Value;
        }

        /// <summary>
        /// Copies the up-down into the scroll bar and stores the intensity in the current row's
        /// SceneInfo. A ScrollBar raises ValueChanged only when its value changes, so the two
        /// handlers settle after one round.
        /// </summary>
        private void nudScene_Dimmer_Intensity_1_ValueChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                hsbScene_Dimmer_Intensity_1.Value = (int)nudScene_Dimmer_Intensity_1.Value;

                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.intensity1 = (byte)nudScene_Dimmer_Intensity_1.Value;
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }

        /// <summary>
        /// Same as the dimmer 1 pair, for dimmer 2.
        /// </summary>
        private void hsbScene_Dimmer_Intensity_2_ValueChanged(object sender, EventArgs e)
        {
            nudScene_Dimmer_Intensity_2.Value = hsbScene_Dimmer_Intensity_2.Value;
        }

        /// <summary>
        /// Same as nudScene_Dimmer_Intensity_1_ValueChanged, but it writes intensity2.
        /// </summary>
        private void nudScene_Dimmer_Intensity_2_ValueChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                hsbScene_Dimmer_Intensity_2.Value = (int)nudScene_Dimmer_Intensity_2.Value;

                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.intensity2 = (byte)nudScene_Dimmer_Intensity_2.Value;
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }

        /// <summary>
        /// Sends the current scene's full record using the values now in the controls.
        /// </summary>
        private void btnSave_Scene_Intensity_ONOFFStatus_Click(object sender, EventArgs e)
        {
            if (dgvScene.CurrentRow != null)
            {
                // dgvr_Saved and the saved time bytes are set before the send, so the 0x0009
                // branch of _OnDataArrival can mark this row normal or failed.
                dgvr_Saved = dgvScene.CurrentRow;

                byte subnetID = 1;
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                byte intensity1 = (byte)nudScene_Dimmer_Intensity_1.Value;
                byte intensity2 = (byte)nudScene_Dimmer_Intensity_2.Value;
                // Combo index 0 or 1 becomes relay value 0 or 100, the same form the Tag keeps.
                byte onoffStatus = (byte)(cboScene_Relay_ONOFFStatus.SelectedIndex * 100);
                // A missing or empty time is sent as 00:00, for example a row whose running-time
                // cell still holds the blank written by the 61477 branch.
                string runningTime = string.IsNullOrEmpty(Convert.ToString(dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value)) ? "00:00" : dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value.ToString();
                string[] times = runningTime.Split(':');
                // Same split as the batch save: "01:05" gives 65 s, high byte 0 and low byte 65.
                int tempTime = int.Parse(times[0]) * 60 + int.Parse(times[1]);
                byte runningTime_High = (byte)(tempTime / 256);
                byte runningTime_Low = (byte)(tempTime % 256);

                running_High_Saved = runningTime_High;
                running_Low_Saved = runningTime_Low;

                this.Cursor = Cursors.WaitCursor;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x0008;
                Variable.udpPackage.addtional = new byte[7];
                Variable.udpPackage.addtional[0] = subnetID;
                Variable.udpPackage.addtional[1] = sceneNO;
                Variable.udpPackage.addtional[2] = runningTime_High;
                Variable.udpPackage.addtional[3] = runningTime_Low;
                Variable.udpPackage.addtional[4] = intensity1;
                Variable.udpPackage.addtional[5] = intensity2;
                Variable.udpPackage.addtional[6] = onoffStatus;
                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends the power-on resume setting. Index 0 sends 0xFF by itself. Index 1 sends 0x01,
        /// then after 200 ms a second message with the scene number from txtSceneNO.
        /// </summary>
        private void btnSave_Scene_Resume_Click(object sender, EventArgs e)
        {
            byte resumeSceneNO = 0;
            // The number is checked only for index 1, because index 0 shows "N/A" in the box.
            // byte.TryParse accepts 0 to 255, so "300" or "abc" stops here with a message and
            // nothing is sent.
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
                Variable.udpPackage.addtional[0] = 0xFF;
            }
            else
                Variable.udpPackage.addtional[0] = 0x01;

            Variable.udpSocket.Send();
            Function.Delay(200, false);

            // A second request carrying the scene number is sent only for a fixed scene.
            if (cboScene_Resume.SelectedIndex == 1)
            {
                Variable.udpPackage.operateCode = 0xF057;
                // A new one-byte array replaces the first message's payload. Subnet and device IDs
                // stay as the first send set them.
                Variable.udpPackage.addtional = new byte[1];
                Variable.udpPackage.addtional[0] = resumeSceneNO;
                Variable.udpSocket.Send();
                Function.Delay(200, false);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Index 0 shows "N/A" read-only. Index 1 makes the box editable and asks for the stored
        /// number, which the 61526 branch writes into txtSceneNO. This handler also runs when the
        /// 61522 branch changes the index, so reading the resume type can lead on to reading the
        /// resume value.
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
        #endregion

        /// <summary>
        /// Rebuilds the scene grid for the range set in nudSceneNO_From and nudSceneNO_To.
        /// </summary>
        private void btnRead_Scene_Click(object sender, EventArgs e)
        {
            ReadScene();
        }

        /// <summary>
        /// Loads the current scene's SceneInfo into the channel controls. Scene number 0 disables
        /// intensity and relay editing and their Save buttons; any other number enables them. It
        /// does nothing while isRead is set, so rows added during a batch read are not loaded
        /// half-built.
        /// </summary>
        private void dgvScene_SelectionChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                // colScene_NO holds the byte written by the 61477 branch.
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;

                if (sceneNO == 0)
                {
                    nudScene_Dimmer_Intensity_1.Enabled = false;
                    hsbScene_Dimmer_Intensity_1.Enabled = false;

                    nudScene_Dimmer_Intensity_2.Enabled = false;
                    hsbScene_Dimmer_Intensity_2.Enabled = false;

                    btnSave_Scene_Dimmer_Intensity_1.Enabled = false;
                    btnSave_Scene_Dimmer_Intensity_2.Enabled = false;

                    cboScene_Relay_ONOFFStatus.Enabled = false;
                    btnSave_Scene_Relay_ONOFFStatus.Enabled = false;
                }
                else
                {
                    nudScene_Dimmer_Intensity_1.Enabled = true;
                    hsbScene_Dimmer_Intensity_1.Enabled = true;

                    nudScene_Dimmer_Intensity_2.Enabled = true;
                    hsbScene_Dimmer_Intensity_2.Enabled = true;

                    btnSave_Scene_Dimmer_Intensity_1.Enabled = true;
                    btnSave_Scene_Dimmer_Intensity_2.Enabled = true;

                    cboScene_Relay_ONOFFStatus.Enabled = true;
                    btnSave_Scene_Relay_ONOFFStatus.Enabled = true;
                }

                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    // When a value changes, the up-down handlers move the scroll bar and write the
                    // value back into the same Tag.
                    nudScene_Dimmer_Intensity_1.Value = sceneInfo.intensity1;
                    nudScene_Dimmer_Intensity_2.Value = sceneInfo.intensity2;

                    if (cboScene_Relay_ONOFFStatus.Items.Count > 0)
                    {
                        // Any nonzero stored relay value shows as ON.
                        cboScene_Relay_ONOFFStatus.SelectedIndex = sceneInfo.onoffStatus == 0 ? 0 : 1;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the device type on the shared socket, runs the base form's setup and fills both
        /// combo boxes. Resume index 0 resumes the previous scene and index 1 uses a given scene
        /// number. Relay index 0 is OFF and index 1 is ON, the indexes the save and reply code
        /// encodes.
        /// </summary>
        void frmTouchSwitch_2D1R_Load(object sender, EventArgs e)
        {
            Variable.udpSocket.deviceType = 2051;
            BaseInit();
            InitDeviceList();

            cboScene_Resume.Items.Add("Resume the same scene as before power off");
            cboScene_Resume.Items.Add("Specify Scene NO.");

            cboScene_Relay_ONOFFStatus.Items.Add("OFF");
            cboScene_Relay_ONOFFStatus.Items.Add("ON");
        }

        /// <summary>
        /// Applies each incoming reply to the form by operate code, after the base class has
        /// handled it. addtional holds the payload and lenOfAddtional its length. Most branches
        /// read fixed byte positions, and many report success only when byte 0 is 0xF8.
        /// </summary>
        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);

            string result = string.Empty;
            string str = string.Empty;
            int i;
            string type, parameter1, parameter2, parameter3;

            switch (operateCode)
            {
                // Channel remark. Byte 0 picks the channel: 1 and 2 are the dimmers, 3 is the
                // relay. From byte 1 on is text; 0xFF bytes are dropped and spaces trimmed, so
                // padding disappears. The text fills both the Channel tab box and the read-only
                // Scene tab box.
                case 61455:
                    for (i = 1; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 0xff)
                            result += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                    }
                    result = result.Trim();

                    switch (addtional[0])
                    {
                        case 0x01:
                            txtRemark_Dimmer_1.Text = result;
                            txtScene_Dimmer_Remark_1.Text = result;
                            break;
                        case 0x02:
                            txtRemark_Dimmer_2.Text = result;
                            txtScene_Dimmer_Remark_2.Text = result;
                            break;
                        case 0x03:
                            txtRemark_Relay.Text = result;
                            txtScene_Relay_Remark.Text = result;
                            break;
                    }
                    break;
                // Limits. A byte 0 of 0x00 fills the lower limits and any other value the higher
                // limits; bytes 1 and 2 belong to dimmer 1 and dimmer 2. 0xFF is shown as the
                // default, 0 for a lower limit and 100 for a higher one.
                case 61463:
                    if (addtional[0] == 0x00)
                    {
                        nudLowerLimit_1.Value = addtional[1] == 0xff ? 0 : addtional[1];
                        nudLowerLimit_2.Value = addtional[2] == 0xff ? 0 : addtional[2];
                    }
                    else
                    {
                        nudHigherLimit_1.Value = addtional[1] == 0xff ? 100 : addtional[1];
                        nudHigherLimit_2.Value = addtional[2] == 0xff ? 100 : addtional[2];
                    }
                    break;
                // Save replies: 61465 reports success only when byte 0 is 0x01, while 61457
                // reports it for any payload.
                case 61465:
                    if (addtional[0] == 0x01)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case 61457:
                    MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                // Scene remark reply. Each reply adds one row, with the scene number from byte 1
                // and text from byte 2 on (0xFF dropped, trimmed). The running time starts blank
                // and the Tag starts with zero time, intensities and relay, which a later 0x0001
                // reply fills in. The new row is then selected.
                case 61477:
                    for (i = 2; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 0xff)
                            result += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                    }
                    result = result.Trim();

                    dgvScene.Rows.Add(1);
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_NO"].Value = addtional[1];
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Remark"].Value = result;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_RunningTime"].Value = "";
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Status"].Value = picNormal.Image;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_StatusValue"].Value = 0;

                    // Every field of the shared sceneInfo is overwritten before it is boxed into
                    // the Tag, so no value from an earlier scene carries into this row.
                    sceneInfo.sceneNO = addtional[1];
                    sceneInfo.remark = result;
                    sceneInfo.runningTime_High = 0;
                    sceneInfo.runningTime_Low = 0;
                    sceneInfo.intensity1 = 0;
                    sceneInfo.intensity2 = 0;
                    sceneInfo.onoffStatus = 0;

                    dgvScene.Rows[dgvScene.Rows.Count - 1].Tag = sceneInfo;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Selected = true;
                    break;
                // Scene record reply. It finds the row whose scene number equals byte 1 and shows
                // bytes 2 and 3 as mm:ss seconds (high 0, low 150 gives "02:30"). It shows the
                // intensities from bytes 4 and 5 and the relay from byte 6, and stores all of them
                // in the row's SceneInfo. A scene with no row is ignored.
                case 0x0001:
                    foreach (DataGridViewRow dgvr1 in dgvScene.Rows)
                    {
                        if ((byte)dgvr1.Cells["colScene_NO"].Value == addtional[1])
                        {
                            dgvr1.Cells["colScene_RunningTime"].Value = ((addtional[2] * 256 + addtional[3]) / 60).ToString("00") + ":" + ((addtional[2] * 256 + addtional[3]) % 60).ToString("00");
                            nudScene_Dimmer_Intensity_1.Value = addtional[4];
                            nudScene_Dimmer_Intensity_2.Value = addtional[5];

                            if (cboScene_Relay_ONOFFStatus.Items.Count > 0)
                            {
                                cboScene_Relay_ONOFFStatus.SelectedIndex = addtional[6] == 0 ? 0 : 1;
                            }

                            sceneInfo = (SceneInfo)dgvr1.Tag;
                            sceneInfo.runningTime_High = addtional[2];
                            sceneInfo.runningTime_Low = addtional[3];
                            sceneInfo.intensity1 = addtional[4];
                            sceneInfo.intensity2 = addtional[5];
                            // A nonzero relay byte is stored as 100, so it reads back as combo
                            // index 1.
                            sceneInfo.onoffStatus = (byte)(addtional[6] == 0 ? 0 : 100);

                            dgvr1.Tag = sceneInfo;

                            break;
                        }
                    }
                    break;
                // Save reply for a scene record. When byte 0 is 0xF8, the row in dgvr_Saved takes
                // the sent running time into its Tag and returns to normal. Otherwise the row
                // shows the error icon and status 2, which the batch save's test for values above
                // 0 includes.
                case 0x0009:
                    if (dgvr_Saved != null)
                    {
                        if (addtional[0] == 0xF8)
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
                // Switching-on delay comes in tenths: byte 25 becomes 2.5, matching
                // nudSwitchingOn's one decimal place.
                case 61518:
                    nudSwitchingOn.Value = (decimal)(addtional[0] / 10.0);
                    break;
                case 61504:
                    // Protection delay is shown as the raw byte.
                    nudProtection.Value = addtional[0];
                    break;
                // Save replies for the two relay delays. Only 0xF8 gets a message; any other value
                // is silent.
                case 61520:
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case 61506:
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                // Resume type: 0xFF selects index 0 and any other value index 1. Through
                // cboScene_Resume_SelectedIndexChanged, index 1 then asks for the stored scene
                // number.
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
                // Stored resume scene number, shown as decimal text.
                case 61526:
                    txtSceneNO.Text = addtional[0].ToString();
                    break;
                // A success message is shown here only while the resume combo is at index 0. For
                // index 1, the 61528 branch is where a success message can appear.
                case 61524:
                    if (addtional[0] == 0xF8)
                    {
                        if (cboScene_Resume.SelectedIndex == 0)
                        {
                            MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
                case 61528:
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                // Enable flags: bytes 0 to 3 set boxes 1 to 4, and a box is checked only for the
                // value 0x01.
                case 0x0129:
                    chkEnableDryContact1.Checked = addtional[0] == 0x01;
                    chkEnableDryContact2.Checked = addtional[1] == 0x01;
                    chkEnableDryContact3.Checked = addtional[2] == 0x01;
                    chkEnableDryContact4.Checked = addtional[3] == 0x01;
                    break;
                // Reply to the enable-flag write: 0xF8 shows success and any other value shows
                // failure.
                case 0x012B:
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // Dry-contact types. After a leading 0xF8, each byte adds rows through
                // GetDryContactType, which numbers contacts from the row counter. For example,
                // {0xF8, 0, 1, 3} gives rows 1 ON and 1 OFF (Mechanical Switch), then 2 Single On,
                // then 3 Single On/Off.
                case 0xD206:
                    if (addtional[0] == 0xF8)
                    {
                        // The loop runs over the whole payload array, starting with the leading
                        // 0xF8; any byte equal to 0xF8 is skipped.
                        foreach (byte type_value in addtional)
                        {
                            if (type_value == 0xF8)
                                continue;

                            GetDryContactType(type_value);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Type failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // Modes. Byte i (from 1) belongs to contact number i. Type 0 rows show "N/A"; for
                // other types, 0 shows On/Off Mode and any other value Dimming Mode. The raw byte
                // goes into the hidden colMode_Value.
                case 0xD231:
                    if (addtional[0] == 0xF8)
                    {
                        for (i = 1; i < lenOfAddtional; i++)
                        {
                            foreach (DataGridViewRow dgvr1 in dgvDryContactInformation.Rows)
                            {
                                // Matching is by number and the inner loop does not stop at the
                                // first match, so the ON and OFF rows of a mechanical switch are
                                // both updated.
                                if (int.Parse(dgvr1.Cells["colNO"].Value.ToString()) == i)
                                {
                                    dgvr1.Cells["colMode_Value"].Value = addtional[i];

                                    if (int.Parse(dgvr1.Cells["colType_Value"].Value.ToString()) == 0)
                                    {
                                        dgvr1.Cells["colMode"].Value = "N/A";
                                    }
                                    else
                                    {
                                        if (addtional[i] == 0)
                                        {
                                            dgvr1.Cells["colMode"].Value = "On/Off Mode";
                                        }
                                        else
                                        {
                                            dgvr1.Cells["colMode"].Value = "Dimming Mode";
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
                // One contact remark per reply. Byte 1 is the zero-based contact index, byte 2 the
                // status 0 or 1, and the text starts at byte 3. A row matches when its number is
                // byte 1 + 1 and its status maps to byte 2 (OFF to 0, anything else to 1), so a
                // one-row contact with status "N/A" matches status 1.
                case 0xD211:
                    if (addtional[0] == 0xF8)
                    {
                        for (i = 3; i < lenOfAddtional; i++)
                        {
                            if (addtional[i] != 0xff)
                            {
                                result += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                            }
                        }
                        result = result.Trim();

                        foreach (DataGridViewRow dgvr1 in dgvDryContactInformation.Rows)
                        {
                            if (byte.Parse(dgvr1.Cells["colNO"].Value.ToString()) == addtional[1] + 1)
                            {
                                if ((dgvr1.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1) == addtional[2])
                                {
                                    dgvr1.Cells["colRemark"].Value = result;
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
                // Delay reply. Bytes 3 and 4 are seconds written as unpadded m:s: 75 s gives
                // "1:15" and 5 s gives "0:5". Only the mechanical-switch row with the same number
                // and status (ON to 1, otherwise 0) takes the text.
                case 0xD219:
                    if (addtional[0] == 0xF8)
                    {
                        str = ((addtional[3] * 256 + addtional[4]) / 60).ToString() + ":" + ((addtional[3] * 256 + addtional[4]) % 60).ToString();

                        foreach (DataGridViewRow dgvr1 in dgvDryContactInformation.Rows)
                        {
                            // Rows of any type other than 0 are set to "N/A" on every delay reply,
                            // whichever contact the reply is for.
                            if (int.Parse(dgvr1.Cells["colType_Value"].Value.ToString()) == 0)
                            {
                                if (int.Parse(dgvr1.Cells["colNO"].Value.ToString()) == addtional[1] + 1 &&
                                    (dgvr1.Cells["colStatus"].Value.ToString() == "ON" ? 1 : 0) == addtional[2])
                                {
                                    dgvr1.Cells["colDelay"].Value = str;
                                }
                            }
                            else
                            {
                                dgvr1.Cells["colDelay"].Value = "N/A";
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Delay failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // One command per reply. Byte 3 is the zero-based command index, shown plus one,
                // and byte 4 is the type. Bytes 5 and 6 are the target subnet and device, with
                // 0xFF shown as 0. Bytes 7 and 8 are the first two parameters, and bytes 9 and 10
                // the high and low halves of the third.
                case 0xD21D:
                    if (addtional[0] == 0xF8)
                    {
                        type = string.Empty;
                        parameter1 = string.Empty;
                        parameter2 = string.Empty;
                        parameter3 = string.Empty;

                        // GetAddtionalDescription gives the visible texts, and the raw bytes go
                        // into the hidden ID columns. A type byte of 0xFF is shown and stored as 3
                        // in both.
                        GetAddtionalDescription(addtional[4], addtional[7], addtional[8], addtional[9], addtional[10],
                                                out type, out parameter1, out parameter2, out parameter3);
                        dgvCommandsOfCurrentDryContact.Rows.Add(1);
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_NO"].Value = (addtional[3] + 1).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_SubnetID"].Value = (addtional[5] == 0xff ? 0 : addtional[5]).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_DeviceID"].Value = (addtional[6] == 0xff ? 0 : addtional[6]).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_TypeID"].Value = (addtional[4] == 0xff ? 3 : addtional[4]).ToString();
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
                // Scene remark save reply. The row whose scene number equals byte 1 copies its
                // grid remark into the Tag and returns to normal, so a later Cancel keeps the
                // saved text. Rows that get no matching reply stay marked.
                case 61479:
                    foreach (DataGridViewRow dgvr1 in dgvScene.Rows)
                    {
                        if ((byte)dgvr1.Cells["colScene_NO"].Value == addtional[1])
                        {
                            sceneInfo = (SceneInfo)dgvr1.Tag;
                            sceneInfo.remark = dgvr1.Cells["colScene_Remark"].Value.ToString();
                            dgvr1.Cells["colScene_Status"].Value = picNormal.Image;
                            dgvr1.Cells["colScene_StatusValue"].Value = 0;
                            dgvr1.Tag = sceneInfo;

                            break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Resizes the form for the new tab and calls the base handler. Then, when both device IDs
        /// are nonzero, it reads that tab. Channel values are read on every visit. Scenes are read
        /// only while the scene grid is empty. Dry-contact enable flags are read on every visit,
        /// and a full dry-contact read runs while the information grid is empty.
        /// </summary>
        protected override void tbcDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tbcDevice.SelectedTab.Name)
            {
                case ("tpChannel"):
                    ChangeFormSize(new Size(589 + 8, 420 + 50));
                    break;
                case ("tpScene"):
                    // For example, the Scene tab asks ChangeFormSize for 1009 by 442, and the Dry
                    // Contact tab for 1162 by 485.
                    ChangeFormSize(new Size(1000 + 9, 385 + 57));
                    break;
                case ("tpDryContact"):
                    ChangeFormSize(new Size(1154 + 8, 752 - 267));
                    break;
            }

            base.tbcDevice_SelectedIndexChanged(sender, e);

            // With either ID at zero, only the resize and the base call happen.
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                switch (tbcDevice.SelectedTab.Name)
                {
                    case ("tpChannel"):
                        ReadAll_Channel();
                        break;
                    case ("tpScene"):
                        // A filled scene grid is not read again on later visits; btnRead_Scene
                        // rebuilds it.
                        if (dgvScene.Rows.Count == 0)
                        {
                            ReadAll_Scene();
                        }
                        break;
                    case ("tpDryContact"):
                        ReadDryContactStatus();
                        // ReadAll starts with ReadDryContactStatus too, so on a first visit the
                        // enable flags are requested twice.
                        if (dgvDryContactInformation.Rows.Count == 0)
                        {
                            ReadAll();
                        }
                        break;
                }
            }
        }

        #region ***channel***
        /// <summary>
        /// Asks for both dimmers' lower limits with 0xF016 and selector 0x00, showing a busy cursor
        /// during the 200 ms pause. The values reach the up-downs only through _OnDataArrival.
        /// </summary>
        private void ReadLowerLimit()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF016;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 0x00;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same request with selector 0x01 for the higher limits.
        /// </summary>
        private void ReadHigherLimit()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF016;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 0x01;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Asks for the remarks of channels 1 and 2 in turn. It reuses the one-byte payload and
        /// changes only byte 0 between the two sends.
        /// </summary>
        private void ReadRemark_Dimmer()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF00E;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 0x01;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Variable.udpPackage.addtional[0] = 0x02;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends 0xF04D with a null payload; the 61518 branch is where the switching-on delay is
        /// shown.
        /// </summary>
        private void ReadSwitchingOn()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF04D;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends 0xF03F with a null payload; the 61504 branch is where the protection delay is
        /// shown.
        /// </summary>
        private void ReadProtection()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF03F;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Channel 3 is the number the 61455 branch sends to the relay remark boxes.
        /// </summary>
        private void ReadRemark_Relay()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF00E;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 0x03;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Three requests with about 800 ms of pauses: lower limits, higher limits, then both
        /// dimmer remarks.
        /// </summary>
        private void ReadAll_Dimmer()
        {
            ReadLowerLimit();
            ReadHigherLimit();
            ReadRemark_Dimmer();
        }

        /// <summary>
        /// Switching-on delay, protection delay, then the relay remark, with about 600 ms of
        /// pauses.
        /// </summary>
        private void ReadAll_Relay()
        {
            ReadSwitchingOn();
            ReadProtection();
            ReadRemark_Relay();
        }

        /// <summary>
        /// All six channel reads, in the order of ReadAll_Dimmer then ReadAll_Relay, with about 1.4
        /// s of pauses. It runs on every visit to the Channel tab.
        /// </summary>
        private void ReadAll_Channel()
        {
            ReadLowerLimit();
            ReadHigherLimit();
            ReadRemark_Dimmer();

            ReadSwitchingOn();
            ReadProtection();
            ReadRemark_Relay();
        }

        /// <summary>
        /// The context-menu items map one to one onto the read methods above.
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
        /// Saves the limits of both dimmers, whichever dimmer's button was pressed. It first sends
        /// 0xF018 with selector 0x00 and the two lower limits, then selector 0x01 with the two
        /// higher limits, reusing the three-byte array.
        /// </summary>
        private void btnSave_LowerLimit_HigherLimit_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF018;
            Variable.udpPackage.addtional = new byte[3];
            Variable.udpPackage.addtional[0] = 0x00;
            Variable.udpPackage.addtional[1] = (byte)nudLowerLimit_1.Value;
            Variable.udpPackage.addtional[2] = (byte)nudLowerLimit_2.Value;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            Variable.udpPackage.addtional[0] = 0x01;
            Variable.udpPackage.addtional[1] = (byte)nudHigherLimit_1.Value;
            Variable.udpPackage.addtional[2] = (byte)nudHigherLimit_2.Value;
            Variable.udpSocket.Send();
            Function.Delay(200, false);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Payload: byte 0 is channel 1 and bytes 1 to 20 hold the remark padded with spaces. There
        /// is no busy cursor or pause after this send. The text box's MaxLength of 20 caps typed
        /// text at those 20 bytes.
        /// </summary>
        private void btnSave_Remark_Dimmer_1_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];

            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 0x01;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 32;
            }
            byte[] bTemp = System.Text.Encoding.ASCII.GetBytes(txtRemark_Dimmer_1.Text.Trim());
            Array.Copy(bTemp, 0, Variable.udpPackage.addtional, 1, bTemp.Length);
            Variable.udpSocket.Send();
        }

        /// <summary>
        /// Same layout as dimmer 1, with channel byte 2.
        /// </summary>
        private void btnSave_Remark_Dimmer_2_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];

            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 0x02;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 32;
            }
            byte[] bTemp = System.Text.Encoding.ASCII.GetBytes(txtRemark_Dimmer_2.Text.Trim());
            Array.Copy(bTemp, 0, Variable.udpPackage.addtional, 1, bTemp.Length);
            Variable.udpSocket.Send();
        }

        /// <summary>
        /// Sends the switching-on delay in tenths of a second: 2.5 becomes 25, and the maximum of
        /// 25.0 becomes 250, which still fits in a byte.
        /// </summary>
        private void btnSave_SwitchingOn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF04F;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = (byte)(nudSwitchingOn.Value * 10);
            Variable.udpSocket.Send();
            Function.Delay(200, false);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends the protection delay as a whole number, 0 to 60 by the up-down's range.
        /// </summary>
        private void btnSave_Protection_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF041;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = (byte)nudProtection.Value;
            Variable.udpSocket.Send();
            Function.Delay(200, false);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same layout as the dimmer remarks, with channel byte 3.
        /// </summary>
        private void btnSave_Remark_Relay_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];

            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 0x03;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 32;
            }
            byte[] bTemp = System.Text.Encoding.ASCII.GetBytes(txtRemark_Relay.Text.Trim());
            Array.Copy(bTemp, 0, Variable.udpPackage.addtional, 1, bTemp.Length);
            Variable.udpSocket.Send();
        }
        #endregion

        #region ***scene***
        /// <summary>
        /// Reads the resume setting, then the scene rows, then the channel remarks, whose replies
        /// also fill the Scene tab's read-only remark boxes.
        /// </summary>
        private void ReadAll_Scene()
        {
            ReadScene_Resume();
            ReadScene();
            ReadRemark_Dimmer();
            ReadRemark_Relay();
        }

        /// <summary>
        /// Clears the grid, then for each scene number from From to To inclusive requests its
        /// remark and its record, 300 ms apart. From 0 to 3 sends eight requests. If From is above
        /// To, nothing is sent and the grid stays empty. Both up-downs stop at 12, so the byte
        /// counter does not wrap.
        /// </summary>
        private void ReadScene()
        {
            isRead = true;

            dgvScene.Rows.Clear();

            for (byte no = (byte)nudSceneNO_From.Value; no <= (byte)nudSceneNO_To.Value; no++)
            {
                ReadScene_Remark(no);
                ReadScene_RunningTime(no);
            }

            isRead = false;

            // Turning row 0's selection off and on after isRead is cleared raises
            // SelectionChanged, so the handler loads the current row into the channel controls.
            if (dgvScene.Rows.Count > 0)
            {
                dgvScene.Rows[0].Selected = false;
                dgvScene.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Sends 0xF024 with a fixed first byte of 1 and the scene number. The grid row itself is
        /// created only by the 61477 branch.
        /// </summary>
        private void ReadScene_Remark(byte sceneNO)
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF024;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 0x01;
            Variable.udpPackage.addtional[1] = sceneNO;
            Variable.udpSocket.Send();
            Function.Delay(300, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends operate code 0 with the same payload. The row's running time and channel values
        /// are filled only by the 0x0001 branch of _OnDataArrival.
        /// </summary>
        private void ReadScene_RunningTime(byte sceneNO)
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0x00;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 0x01;
            Variable.udpPackage.addtional[1] = sceneNO;
            Variable.udpSocket.Send();
            Function.Delay(300, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Get resume type
        /// </summary>
        private void ReadScene_Resume()
        {
            // The 61522 branch turns the answer into a combo index.
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF051;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Get resume value
        /// </summary>
        private void ReadScene_ResumeValue()
        {
            // The 61526 branch writes the answer into txtSceneNO.
            // cboScene_Resume_SelectedIndexChanged calls this whenever index 1 becomes selected.
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF055;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200, false);
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region ***dry contact***
        /// <summary>
        /// Turns one type byte into its text, adds the contact's rows under the current number and
        /// advances the counter. A mechanical switch (0) gets two rows, ON and OFF, each with mode
        /// "N/A" and delay "0:0". Any other type gets one row with status and delay "N/A". Bytes
        /// outside 0 to 6 and 255 leave the type text empty.
        /// </summary>
        private string GetDryContactType(byte type)
        {
            string result = string.Empty;

            switch (type)
            {
                case 0:
                    result = "Mechanical Switch";
                    break;
                case 1:
                    result = "Single On";
                    break;
                case 2:
                    result = "Single Off";
                    break;
                case 3:
                    result = "Single On/Off";
                    break;
                case 4:
                    result = "Combination On";
                    break;
                case 5:
                    result = "Combination Off";
                    break;
                case 6:
                    result = "Combination On/Off";
                    break;
                case 255:
                    result = "Invalid";
                    break;
            }

            // Both rows of a mechanical switch share one number. Their status text, ON or OFF,
            // tells them apart in later requests and replies.
            if (type == 0)
            {
                dgvDryContactInformation.Rows.Add(2);
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colNO"].Value = row;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colType_Value"].Value = type;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colType"].Value = result;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colMode"].Value = "N/A";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colStatus"].Value = "ON";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colDelay"].Value = "0:0";

                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = result;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colMode"].Value = "N/A";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "OFF";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "0:0";
            }
            else
            {
                dgvDryContactInformation.Rows.Add(1);
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = result;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "N/A";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "N/A";
            }

            // The counter moves once per contact, not per grid row, so after a mechanical switch
            // the next contact gets the next number even though two rows were added.
            row++;

            return result;
        }

        /// <summary>
        /// Builds the visible type and parameter texts for one command. A type byte of 0xFF is
        /// treated as 3, which leaves all three parameters "N/A". The type text and several
        /// parameter texts come from Function.GetKeyFunctionDesc with a list name; the others are
        /// raw numbers with a unit label.
        /// </summary>
        private void GetAddtionalDescription(byte type_Byte, byte parameter1_Byte, byte parameter2_Byte, byte parameter3_High_Byte, byte parameter3_Low_Byte,
            out string type, out string parameter1, out string parameter2, out string parameter3)
        {
            if (type_Byte == 0xFF)
                type_Byte = 3;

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
                case 3:
                    break;
                case 4:
                    parameter1 = parameter1_Byte.ToString() + "(Cannel No.)";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    // Parameter 3 is seconds from the high and low bytes, shown unpadded: 1 and 44
                    // give 300 s, "5:0".
                    parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";

                    break;
                case 5:
                    parameter1 = "All areas";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";

                    break;
                case 6:
                    parameter1 = "All Channels";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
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

                    // For this type, what parameter 2 means depends on the selector in parameter
                    // 1.
                    switch (parameter1_Byte)
                    {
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
                            // Bytes 0 to 30 are shown as Celsius. Larger bytes are shown as
                            // Fahrenheit one above the byte, so 31 shows "32F" and 85 shows "86F".
                            if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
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
                        case 7:
                            if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                            {
                                parameter2 = parameter2_Byte.ToString() + "C(Temperature)";
                            }
                            else
                            {
                                parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)";
                            }
                            break;
                        case 8:
                            if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                            {
                                parameter2 = parameter2_Byte.ToString() + "C(Temperature)";
                            }
                            else
                            {
                                parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)";
                            }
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
                            // For selectors 15 to 18, only the low byte of the third parameter is
                            // looked up.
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
                            {
                                parameter2 = parameter2_Byte.ToString() + "C(Temperature)";
                            }
                            else
                            {
                                parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)";
                            }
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
                    }
                    break;
                case 13:
                    parameter1 = parameter1_Byte.ToString();
                    parameter2 = "N/A";
                    // The running time uses the same unpadded m:s form as type 4: 90 s shows
                    // "1:30".
                    parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
                    break;
                case 18:
                    parameter1 = Function.GetKeyFunctionDesc("Zone-Audio 2", parameter1_Byte);

                    // As with panel control, what parameter 2 means depends on parameter 1.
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
                                    // The two third-parameter bytes form one number: 1 and 4 give
                                    // 260.
                                    parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                                    break;
                                case 4:
                                    break;
                                case 5:
                                    break;
                                case 6:
                                    parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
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
                                    // Here the sub-selector is the high byte; for 1 and 2 the high
                                    // byte itself is looked up.
                                    switch (parameter3_High_Byte)
                                    {
                                        case 1:
                                            parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                                            break;
                                        case 2:
                                            parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                                            break;
                                        case 3:
                                            // The low byte is a level where 0 shows 100% and 79
                                            // shows 0%: 40 gives round(39 / 79 * 100) = 49%.
                                            parameter3 = "VOL: " + Math.Round((79.0 - parameter3_Low_Byte) / 79.0 * 100).ToString() + "%";
                                            break;
                                    }
                                    break;
                                case 2:
                                    parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_Low_Byte);
                                    break;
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
        /// Unchecks all four boxes before asking, so a box stays unchecked unless the 0x0129 branch
        /// checks it. No pause follows the send.
        /// </summary>
        private void ReadDryContactStatus()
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

        private void btnSave_EnableDryContact_Click(object sender, EventArgs e)
        {
            WriteDryContactStatus();
        }

        /// <summary>
        /// Sends one byte per box in order 1 to 4, 1 for checked and 0 otherwise; the 0x012B branch
        /// reports the result.
        /// </summary>
        private void WriteDryContactStatus()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x012A;
                Variable.udpPackage.addtional = new byte[4];
                Variable.udpPackage.addtional[0x00] = (byte)(chkEnableDryContact1.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[0x01] = (byte)(chkEnableDryContact2.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[0x02] = (byte)(chkEnableDryContact3.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[0x03] = (byte)(chkEnableDryContact4.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the information grid. It clears the grid, resets the row counter to 1 and sets
        /// isScan, so grid clicks do not request commands while the 0xD206 branch adds rows. The
        /// flag stays set through the 200 ms pause after the send.
        /// </summary>
        private void ReadDryContactType()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                isScan = true;
                row = 1;
                dgvDryContactInformation.Rows.Clear();

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD205;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(200, false);

                isScan = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Blanks every mode cell, then asks for all modes in one request with a 500 ms pause; the
        /// 0xD231 branch fills the cells by contact number.
        /// </summary>
        private void ReadDryContactMode()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                {
                    dgvr.Cells["colMode"].Value = "";
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD230;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(500, false);

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Blanks the remarks, then asks once per grid row with [contact index, status]. The index
        /// is the row number minus 1, and status is 0 for OFF rows and 1 otherwise, so a mechanical
        /// switch gets two requests.
        /// </summary>
        private void ReadDryContactRemark()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                {
                    dgvr.Cells["colRemark"].Value = "";
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD210;
                Variable.udpPackage.addtional = new byte[2];

                foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                {
                    // With rows 1 ON, 1 OFF and 2 N/A, the payloads are {0,1}, {0,0} and {1,1}.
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
                    Function.Delay(200, false);
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works like ReadDryContactRemark but with 500 ms pauses. Rows of other types are set to
        /// "N/A" by the reply branch.
        /// </summary>
        private void ReadDryContactDelay()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                {
                    dgvr.Cells["colDelay"].Value = "";
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD218;
                Variable.udpPackage.addtional = new byte[2];

                foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                {
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dgvr.Cells["colNO"].Value.ToString()) - 1);

                    // Only mechanical-switch rows are asked for their delay.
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
                        Function.Delay(500, false);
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

        private void tsmRefresh_All_DryContact_Click(object sender, EventArgs e)
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                ReadAll();
            }
        }

        /// <summary>
        /// Full dry-contact refresh. Types must come before modes, remarks, delays and commands,
        /// because those steps walk the rows, numbers, types and statuses that the type replies
        /// create.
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
            if (!isScan)
            {
            }
        }

        /// <summary>
        /// A click on the grid reads the commands of the current row's contact again, except while
        /// isScan is set.
        /// </summary>
        private void dgvDryContactInformation_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// Requests the selected contact's commands one at a time with payload [contact index,
        /// status, command index]. Types 1 to 3 are limited to command 1 and lock the range boxes.
        /// Types 0 and 4 to 6 use the typed range. Type 255 only clears the command grid. Rows with
        /// no type value send nothing.
        /// </summary>
        private void ReadCommandsOfCurrentDryContact()
        {
            if (dgvDryContactInformation.CurrentRow != null && dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value != null)
            {
                // type_value comes from the hidden colType_Value cell that GetDryContactType
                // fills.
                int type_value = int.Parse(dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value.ToString());
                // Row numbers are one-based and the request index is one less, so row 2 sends 1.
                byte currentNO = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                int from = -1;
                int to = -1;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD21C;
                Variable.udpPackage.addtional = new byte[3];
                Variable.udpPackage.addtional[0] = currentNO;
                // The status byte starts at 1 and becomes 0 only for a mechanical switch's OFF
                // row.
                Variable.udpPackage.addtional[1] = 1;

                switch (type_value)
                {
                    case 0:
                        string status = dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString();

                        if (status == "OFF")
                        {
                            Variable.udpPackage.addtional[1] = 0;
                        }

                        // A To of 1 is raised to 3, so after a single-command type, a
                        // multi-command contact reads three commands by default.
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
                        // These types are read as command 1 alone, and the boxes are locked so the
                        // range cannot change.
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
                        // Type 255 gets no request; the grid is cleared and the method returns
                        // before the cursor changes.
                        dgvCommandsOfCurrentDryContact.Rows.Clear();
                        return;
                }

                // Empty boxes default to 1, and a From above To resets both to 1, so "5 to 2"
                // becomes one request for command 1.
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

                from = int.Parse(txtCommand_From.Text);
                to = int.Parse(txtCommand_To.Text);

                // Cleared before sending because each 0xD21D reply adds a row.
                dgvCommandsOfCurrentDryContact.Rows.Clear();

                this.Cursor = Cursors.WaitCursor;

                // Each command index is sent zero-based with a 500 ms pause: "1 to 3" sends byte 2
                // values 0, 1 and 2, taking about 1.5 s.
                for (int i = from; i <= to; i++)
                {
                    Variable.udpPackage.addtional[2] = (byte)(i - 1);
                    Variable.udpSocket.Send();
                    Function.Delay(500, false);
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the commands again using the From and To boxes as they are now typed.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// The check box is drawn as a button and acts as a push button. It shows red text while
        /// the modal frmModify_Type edits the grid, then it is unchecked again. Types decide how
        /// many rows each contact has, so the whole dry-contact section is read again afterwards.
        /// With an empty grid it just unchecks itself.
        /// </summary>
        private void chkType_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkType.ForeColor = Color.Red;

                frmModify_Type f = new frmModify_Type(dgvDryContactInformation);
                f.ShowDialog();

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
        /// Same pattern with frmModify_Mode. Only the modes are read again, because modes do not
        /// change the row layout.
        /// </summary>
        private void chkMode_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkMode.ForeColor = Color.Red;

                frmModify_Mode f = new frmModify_Mode(dgvDryContactInformation);
                f.ShowDialog();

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
        /// Same pattern with frmModify_Remark, followed by a remark read.
        /// </summary>
        private void chkRemark_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkRemark.ForeColor = Color.Red;

                frmModify_Remark f = new frmModify_Remark(dgvDryContactInformation);
                f.ShowDialog();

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
        /// Same pattern with frmModify_Delay, followed by a delay read.
        /// </summary>
        private void chkDelay_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                chkDelay.ForeColor = Color.Red;

                frmModify_Delay f = new frmModify_Delay(dgvDryContactInformation);
                f.ShowDialog();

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
        /// Double-clicking a command opens frmSWave_Commands_Settings with the command grid, the
        /// selected contact's zero-based index and its status byte (0 for OFF, otherwise 1). The
        /// commands are read again once the dialog closes.
        /// </summary>
        private void dgvCommandsOfCurrentDryContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (dgvCommandsOfCurrentDryContact.Rows.Count > 0)
                {
                    byte currentNO = (byte)(byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1);
                    byte status = (byte)(dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1);
                    frmSWave_Commands_Settings f = new frmSWave_Commands_Settings(dgvCommandsOfCurrentDryContact, currentNO, status);
                    f.ShowDialog();

                    ReadCommandsOfCurrentDryContact();
                }
            }
        }
        #endregion

        /// <summary>
        /// Last known values of one scene, kept in its grid row's Tag. The running time is seconds
        /// split into bytes (seconds = runningTime_High * 256 + runningTime_Low). onoffStatus is 0
        /// or 100, and the two intensities are the dimmer levels shown in percent.
        /// </summary>
        public struct SceneInfo
        {
            public byte sceneNO;
            /// <summary>
            /// Remark as last confirmed; Cancel restores the grid cell from it.
            /// </summary>
            public string remark;
            public byte runningTime_High;
            public byte runningTime_Low;
            public byte intensity1;
            public byte intensity2;
            public byte onoffStatus;
        }
    }
}
