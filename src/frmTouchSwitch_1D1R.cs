/*
 * Configures a device with a dimmer channel and a relay channel over UDP from a tabbed form. The
 * Channel tab covers dimmer limits, relay delays and remarks. The Scene tab reads and edits scenes
 * and the power-on resume choice. The Dry Contact tab reads contact types, modes, remarks, delays
 * and command lists. Each read or save fills the shared Variable.udpPackage with the target IDs,
 * an operate code and a payload, then calls Variable.udpSocket.Send. Replies come back through
 * _OnDataArrival, which switches on the operate code and writes values into controls, grid cells
 * and each scene row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Products
{
    public partial class frmTouchSwitch_1D1R : BaseForm_General
    {
        #region Members
        /// <summary>
        /// True while ReadScene is sending requests. The scene change handlers test it so that
        /// controls and cells filled by replies are not treated as user edits or copied into a
        /// row's Tag.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Current scene editing mode. It is empty, "Scene Remark" or "Scene Running Time", and the
        /// strings must match the switch cases in dgvScene_CellClick and
        /// btnSave_Scene_Modification_Click exactly. Only one mode is active at a time because each
        /// Modify button disables the other.
        /// </summary>
        private string modify = string.Empty;
        /// <summary>
        /// Scratch copy of a scene row's Tag. SceneInfo is a struct, so every handler reads the Tag
        /// into this field, changes it, and writes it back; without the write-back the change is
        /// lost.
        /// </summary>
        private SceneInfo sceneInfo = new SceneInfo();
        /// <summary>
        /// A single time picker that is re-parented onto the scene grid and placed over the
        /// running-time cell being edited. It is shown only in running-time mode and hidden
        /// whenever the grid's current cell loses focus.
        /// </summary>
        private DateTimePicker date = new DateTimePicker();
        /// <summary>
        /// Next dry-contact number that GetDryContactType gives to the rows it adds.
        /// ReadDryContactType resets it to 1 and each type byte then moves it up by one.
        /// </summary>
        private int row = 0;
        /// <summary>
        /// True while ReadDryContactType is waiting for the type reply. The grid Click and Confirm
        /// handlers skip command reads while it is set, because the grid is being rebuilt.
        /// </summary>
        private bool isScan = false;

        /// <summary>
        /// Last known device values for one scene, kept in that scene row's Tag. Running time is
        /// stored as two bytes of a seconds count (high * 256 + low). The on/off status is
        /// normalised to 0 or 100.
        /// </summary>
        public struct SceneInfo
        {
            public byte sceneNO;
            public string remark;
            public byte runningTime_High;
            public byte runningTime_Low;
            public byte intensity;
            public byte onoffStatus;
        }
        #endregion

        #region Members - Save data for updating
        /// <summary>
        /// Row whose scene write is in flight. When the write reply (operate code 9) arrives,
        /// _OnDataArrival commits running_High_Saved and running_Low_Saved into this row's Tag and
        /// clears its modified mark.
        /// </summary>
        DataGridViewRow dgvr_Saved = null;
        /// <summary>
        /// High byte of the running time last sent in a scene write, kept so the write reply can
        /// store it in dgvr_Saved's Tag.
        /// </summary>
        byte running_High_Saved = 0;
        /// <summary>
        /// Low byte that goes with running_High_Saved. Example: 150 seconds is sent as high 0, low
        /// 150.
        /// </summary>
        byte running_Low_Saved = 0;
        #endregion

        public frmTouchSwitch_1D1R()
        {
            InitializeComponent();
            // Combo items and the device type are set up in the Load handler, so replies that set
            // SelectedIndex check Items.Count first to avoid an out-of-range index before Load has
            // run.
            this.Load += new EventHandler(frmTrailClick_1D1R_Load);

            #region Events - Channel
            this.tsmRefresh_Dimmer_LowerLimit.Click += new System.EventHandler(this.tsmRefresh_Dimmer_LowerLimit_Click);
            this.tsmRefresh_Dimmer_HigherLimit.Click += new System.EventHandler(this.tsmRefresh_Dimmer_HigherLimit_Click);
            this.tsmRefresh_Dimmer_Remark.Click += new System.EventHandler(this.tsmRefresh_Dimmer_Remark_Click);
            this.tsmRefresh_Dimmer.Click += new System.EventHandler(this.tsmRefresh_Dimmer_Click);
            this.tsmRefresh_Relay_SwitchingOn.Click += new System.EventHandler(this.tsmRefresh_Relay_SwitchingOn_Click);
            this.tsmRefresh_Relay_Protection.Click += new System.EventHandler(this.tsmRefresh_Relay_Protection_Click);
            this.tsmRefresh_Relay_Remark.Click += new System.EventHandler(this.tsmRefresh_Relay_Remark_Click);
            this.tsmRefresh_Relay.Click += new System.EventHandler(this.tsmRefresh_Relay_Click);
            this.tsmRefresh_All.Click += new EventHandler(this.tsmRefresh_All_Click);
            this.btnSave_LowerLimit_HigherLimit.Click += new EventHandler(btnSave_LowerLimit_HigherLimit_Click);
            this.btnSave_Remark_Dimmer.Click += new System.EventHandler(this.btnSave_Remark_Dimmer_Click);
            this.btnSave_SwitchingOn.Click += new EventHandler(btnSave_SwitchingOn_Click);
            this.btnSave_Protection.Click += new EventHandler(btnSave_Protection_Click);
            this.btnSave_Remark_Relay.Click += new System.EventHandler(this.btnSave_Remark_Relay_Click);
            #endregion

            #region Events - Scene
            this.dgvScene.SelectionChanged += new EventHandler(this.dgvScene_SelectionChanged);
            this.btnRead_Scene.Click += new EventHandler(this.btnRead_Scene_Click);
            this.cboScene_Resume.SelectedIndexChanged += new EventHandler(this.cboScene_Resume_SelectedIndexChanged);
            this.btnSave_Scene_Resume.Click += new System.EventHandler(this.btnSave_Scene_Resume_Click);
            // The dimmer Save and relay Save buttons share one handler, because both send the
            // whole scene record: running time, intensity and on/off status together.
            this.btnSave_Scene_Dimmer_Intensity.Click += new EventHandler(this.btnSave_Scene_Intensity_ONOFFStatus_Click);
            this.btnSave_Scene_Relay_ONOFFStatus.Click += new EventHandler(this.btnSave_Scene_Intensity_ONOFFStatus_Click);
            // The numeric box and the scroll bar update each other. Setting a value equal to the
            // current one raises no further ValueChanged, so the pair settles after one round.
            this.nudScene_Dimmer_Intensity.ValueChanged += new System.EventHandler(this.nudScene_Dimmer_Intensity_ValueChanged);
            this.hsbScene_Dimmer_Intensity.ValueChanged += new EventHandler(this.hsbScene_Dimmer_Intensity_ValueChanged);
            this.btnModify_Scene_Remark.Click += new System.EventHandler(this.btnModify_Scene_Remark_Click);
            this.btnModify_Scene_RunningTime.Click += new EventHandler(this.btnModify_Scene_RunningTime_Click);
            this.btnSave_Scene_Modification.Click += new System.EventHandler(this.btnSave_Scene_Modification_Click);
            this.btnCancel_Scene_Modification.Click += new System.EventHandler(this.btnCancel_Scene_Modification_Click);
            #endregion

            #region Events - DryContact
            // Both command-range boxes use the same shared KeyPress filter.
            // ReadCommandsOfCurrentDryContact still defaults empty boxes to "1" before parsing
            // them.
            this.txtCommand_From.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            this.txtCommand_To.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            this.btnSave_EnableDryContact.Click += new EventHandler(this.btnSave_EnableDryContact_Click);
            this.tsmRefresh_EnableDryContact.Click += new EventHandler(this.tsmRefresh_EnableDryContact_Click);
            this.tsmRefresh_DryContact_Mode.Click += new EventHandler(this.tsmRefresh_DryContact_Mode_Click);
            this.tsmRefresh_DryContact_Remark.Click += new EventHandler(this.tsmRefresh_DryContact_Remark_Click);
            this.tsmRefresh_DryContact_Delay.Click += new EventHandler(this.tsmRefresh_DryContact_Delay_Click);
            this.tsmRefresh_CommandsOfCurrentDryContact.Click += new EventHandler(this.tsmRefresh_CommandsOfCurrentDryContact_Click);
            this.tsmRefresh_All_DryContact.Click += new EventHandler(this.tsmRefresh_All_DryContact_Click);
            this.dgvDryContactInformation.SelectionChanged += new EventHandler(this.dgvDryContactInformation_SelectionChanged);
            this.dgvDryContactInformation.Click += new EventHandler(this.dgvDryContactInformation_Click);
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            this.chkType.Click += new EventHandler(this.chkType_Click);
            this.chkMode.Click += new EventHandler(this.chkMode_Click);
            this.chkRemark.Click += new EventHandler(this.chkRemark_Click);
            this.chkDelay.Click += new EventHandler(this.chkDelay_Click);
            this.dgvCommandsOfCurrentDryContact.CellDoubleClick += new DataGridViewCellEventHandler(dgvCommandsOfCurrentDryContact_CellDoubleClick);
            #endregion

            // These three handlers drive inline editing of the scene grid: CellClick opens the
            // time picker, CellLeave hides it, and CellValueChanged marks a row as modified.
            this.dgvScene.CellValueChanged += new DataGridViewCellEventHandler(dgvScene_CellValueChanged);
            this.dgvScene.CellClick += new DataGridViewCellEventHandler(dgvScene_CellClick);
            this.dgvScene.CellLeave += new DataGridViewCellEventHandler(dgvScene_CellLeave);
            this.cboScene_Relay_ONOFFStatus.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_SelectedIndexChanged);
        }

        /// <summary>
        /// Copies the chosen relay state into the current scene row's Tag. OFF (index 0) is stored
        /// as 0 and ON (index 1) as 100. The value is only sent when a scene Save button is
        /// clicked.
        /// </summary>
        private void cboScene_Relay_ONOFFStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When a reply sets the combo during ReadScene, the handler must not overwrite the
            // row's Tag, because the reply handler has already written it.
            if (!isRead)
            {
                if (this.dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.onoffStatus = (byte)(this.cboScene_Relay_ONOFFStatus.SelectedIndex * 100);
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }

            }
        }

        /// <summary>
        /// Occurs when the current cell loses focus.
        /// </summary>
        private void dgvScene_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.date.Visible = false;
        }

        /// <summary>
        /// Occurs when a cell is clicked.
        /// </summary>
        private void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Rectangle rect = this.dgvScene.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            // Only running-time mode places the picker. In remark mode the remark column becomes
            // editable instead, and with no mode set, clicks do nothing here.
            switch (modify)
            {
                case "Scene Running Time":
                    // Column 2 is the running-time column in the grid's column order. RowIndex -1
                    // is the header row, which has no cell to edit.
                    if (e.ColumnIndex == 2 && e.RowIndex != -1)
                    {
                        this.date.Top = rect.Top + 1;
                        this.date.Left = rect.Left;
                        this.date.Height = rect.Height;
                        this.date.Width = rect.Width;
                        this.date.Parent = dgvScene;
                        this.date.Format = DateTimePickerFormat.Custom;
                        this.date.CustomFormat = "mm:ss";
                        this.date.ShowUpDown = true;
                        this.date.Visible = true;
                        // The cell holds "mm:ss". Prefixing "00:" makes it parse as
                        // hours:minutes:seconds, so the picker's minute and second fields match
                        // the cell. Example: "02:30" parses to 00:02:30.
                        // An empty cell, or one past 59:59, starts the picker at 00:00.
                        DateTime parsedTime;
                        this.date.Value = DateTime.TryParse("00:" + Convert.ToString(dgvScene.CurrentCell.Value), out parsedTime) ? parsedTime : DateTime.Today;
                        // Writing the picker value back at once normalises the cell to "mm:ss". An
                        // empty cell becomes "00:00", and the row goes through CellValueChanged.
                        this.date.ValueChanged += new EventHandler(this.date_ValueChanged);
                        this.date_ValueChanged(null, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// Occurs when the time picker value changes.
        /// </summary>
        private void date_ValueChanged(object sender, EventArgs e)
        {
            // Writes minutes and seconds as two digits each, e.g. 2 minutes 5 seconds becomes
            // "02:05". The picker shows only mm:ss, so any hour part of the value is dropped.
            this.dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value = this.date.Value.Minute.ToString("00") + ":" + this.date.Value.Second.ToString("00");
        }

        /// <summary>
        /// Occurs when the cell value is changed.
        /// </summary>
        private void dgvScene_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the remark (column 1) or running time (column 2) mark a row. Replies
            // during ReadScene are skipped because they fill the same columns.
            if (!isRead)
            {
                if (e.RowIndex != -1 && (e.ColumnIndex == 1 || e.ColumnIndex == 2))
                {
                    // StatusValue 1 is what btnSave_Scene_Modification_Click checks to decide
                    // which rows to send. The icon column only shows that state to the user.
                    dgvScene.Rows[e.RowIndex].Cells["colScene_Status"].Value = this.picModify.Image;
                    dgvScene.Rows[e.RowIndex].Cells["colScene_StatusValue"].Value = 1;
                }
            }
        }

        /// <summary>
        /// Throws away pending edits by rebuilding every row from its Tag, the last values the
        /// device confirmed. It then restores the normal button layout and clears the editing mode.
        /// </summary>
        private void btnCancel_Scene_Modification_Click(object sender, EventArgs e)
        {
            modify = string.Empty;
            this.btnModify_Scene_Remark.Enabled = true;
            this.btnModify_Scene_RunningTime.Enabled = true;
            this.btnModify_Scene_Remark.Visible = true;
            this.btnModify_Scene_RunningTime.Visible = true;
            this.btnSave_Scene_Modification.Visible = false;
            this.btnCancel_Scene_Modification.Visible = false;
            this.dgvScene.Columns["colScene_Remark"].ReadOnly = true;
            foreach (DataGridViewRow dgvr in this.dgvScene.Rows)
            {
                sceneInfo = (SceneInfo)dgvr.Tag;
                dgvr.Cells["colScene_Remark"].Value = sceneInfo.remark;
                // Running time is stored as a seconds count split into two bytes. Example: high 1,
                // low 44 gives 300 seconds, shown as "05:00". Cells come back zero-padded, unlike
                // the dry-contact delay format.
                dgvr.Cells["colScene_RunningTime"].Value = ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) / 60).ToString("00") + ":" + ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) % 60).ToString("00");
                dgvr.Cells["colScene_Status"].Value = this.picNormal.Image;
                dgvr.Cells["colScene_StatusValue"].Value = 0;
            }
            // The intensity box and relay combo may have been changed without saving. They are
            // reset from the current row's Tag so they show the same stored values as the grid.
            if (this.dgvScene.CurrentRow != null)
            {
                sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                this.nudScene_Dimmer_Intensity.Value = sceneInfo.intensity;
                this.cboScene_Relay_ONOFFStatus.SelectedIndex = sceneInfo.onoffStatus / 100;
            }
        }

        /// <summary>
        /// Sends every row marked modified (StatusValue &gt; 0) for the active mode. Remark mode
        /// sends the remark text. Running-time mode sends the full scene record. With no mode set
        /// it returns at once and leaves the buttons unchanged.
        /// </summary>
        private void btnSave_Scene_Modification_Click(object sender, EventArgs e)
        {
            // Payload byte 0 in every scene message from this form is 1; the scene reads and
            // writes all send the same value.
            byte unit = 1;
            byte sceneNo = 0;
            DataGridViewRow dgvr;
            switch (modify)
            {
                case "Scene Remark":
                    this.Cursor = Cursors.WaitCursor;
                    foreach (object obj in this.dgvScene.Rows)
                    {
                        dgvr = (DataGridViewRow)obj;
                        // The cell holds a boxed byte, set by the remark reply handler, so this
                        // unbox cast only works while that cell type stays byte.
                        sceneNo = (byte)dgvr.Cells["colScene_NO"].Value;
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            //save
                            string remark = dgvr.Cells["colScene_Remark"].Value.ToString().Trim();
                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 61478;
                            // Remark payload is 22 bytes: unit, scene number, then 20 bytes of
                            // ASCII text padded with spaces. A remark longer than 20 bytes would
                            // overrun the buffer, and the column's MaxInputLength of 20 keeps
                            // edits within it.
                            Variable.udpPackage.addtional = new byte[22];
                            Variable.udpPackage.addtional[0] = unit;
                            Variable.udpPackage.addtional[1] = sceneNo;
                            for (int i = 2; i < 22; i++)
                            {
                                Variable.udpPackage.addtional[i] = 0x20;
                            }
                            // Encoding.ASCII replaces characters outside ASCII with '?', so each
                            // character takes exactly one byte, as the 20-byte field expects.
                            byte[] inputBytes = Encoding.ASCII.GetBytes(remark.Trim());
                            Array.Copy(inputBytes, 0, Variable.udpPackage.addtional, 2, inputBytes.Length);
                            Variable.udpSocket.Send();
                            Function.Delay(200);
                        }
                    }
                    this.dgvScene.Columns["colScene_Remark"].ReadOnly = true;
                    break;
                case "Scene Running Time":
                    // Clearing the mode first stops a cell click during the sends from reopening
                    // the picker.
                    this.modify = string.Empty;
                    this.Cursor = Cursors.WaitCursor;
                    this.dgvr_Saved = null;
                    foreach (object obj in this.dgvScene.Rows)
                    {
                        dgvr = (DataGridViewRow)obj;
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            // Refresh selected row.
                            dgvr.Selected = false;
                            // Clearing and setting Selected again moves the grid selection to the
                            // row being sent, which raises SelectionChanged.
                            dgvr.Selected = true;

                            // Save selected row.
                            this.dgvr_Saved = dgvr;

                            // Get needed values
                            sceneInfo = (SceneInfo)dgvr.Tag;
                            sceneNo = sceneInfo.sceneNO;
                            byte intensity = sceneInfo.intensity;
                            byte onoffStatus = sceneInfo.onoffStatus;
                            // A null cell counts as "00:00". Example: "02:30" gives 2 * 60 + 30 =
                            // 150 seconds, sent as high 0, low 150.
                            string m_SZTime = dgvr.Cells["colScene_RunningTime"].Value == null ? "00:00" : dgvr.Cells["colScene_RunningTime"].Value.ToString();
                            string[] m_SZTimes = m_SZTime.Split(':');
                            int value = int.Parse(m_SZTimes[0]) * 60 + int.Parse(m_SZTimes[1]);
                            byte running_High = (byte)(value / 256);
                            byte running_Low = (byte)(value % 256);
                            running_High_Saved = running_High;
                            running_Low_Saved = running_Low;
                            //save
                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 8;
                            // Scene write payload: unit, scene number, running-time high and low
                            // bytes, intensity, and on/off status (0 or 100). Intensity and status
                            // come from the Tag, which the intensity and combo handlers keep up to
                            // date.
                            Variable.udpPackage.addtional = new byte[6];
                            Variable.udpPackage.addtional[0] = unit;
                            Variable.udpPackage.addtional[1] = sceneNo;
                            Variable.udpPackage.addtional[2] = running_High;
                            Variable.udpPackage.addtional[3] = running_Low;
                            Variable.udpPackage.addtional[4] = intensity;
                            Variable.udpPackage.addtional[5] = onoffStatus;
                            Variable.udpSocket.Send();
                            Function.Delay(300);
                        }
                    }
                    break;
                default:
                    return;
            }

            // Only the remark and running-time cases reach here. The Modify buttons come back and
            // Save and Cancel hide, but the rows stay marked until a reply clears them.
            this.Cursor = Cursors.Default;
            this.btnModify_Scene_Remark.Enabled = true;
            this.btnModify_Scene_RunningTime.Enabled = true;
            this.btnModify_Scene_Remark.Visible = true;
            this.btnModify_Scene_RunningTime.Visible = true;
            this.btnSave_Scene_Modification.Visible = false;
            this.btnCancel_Scene_Modification.Visible = false;
        }

        /// <summary>
        /// Enters running-time editing. The Remark button is disabled, and Save and Cancel take the
        /// place of the hidden Running Time button, Cancel 6 pixels to the right of Save.
        /// </summary>
        private void btnModify_Scene_RunningTime_Click(object sender, EventArgs e)
        {
            modify = "Scene Running Time";
            this.btnModify_Scene_Remark.Enabled = false;
            this.btnModify_Scene_RunningTime.Visible = false;
            this.btnSave_Scene_Modification.Visible = true;
            this.btnCancel_Scene_Modification.Visible = true;
            this.btnSave_Scene_Modification.Left = this.btnModify_Scene_RunningTime.Left;
            this.btnCancel_Scene_Modification.Left = this.btnSave_Scene_Modification.Left + this.btnSave_Scene_Modification.Width + 6;
        }

        /// <summary>
        /// Enters remark editing in the same way and makes the remark column editable. Save or
        /// Cancel sets it back to read-only.
        /// </summary>
        private void btnModify_Scene_Remark_Click(object sender, EventArgs e)
        {
            modify = "Scene Remark";
            this.btnModify_Scene_RunningTime.Enabled = false;
            this.btnModify_Scene_Remark.Visible = false;
            this.btnSave_Scene_Modification.Visible = true;
            this.btnCancel_Scene_Modification.Visible = true;
            this.btnSave_Scene_Modification.Left = this.btnModify_Scene_Remark.Left;
            this.btnCancel_Scene_Modification.Left = this.btnSave_Scene_Modification.Left + this.btnSave_Scene_Modification.Width + 6;
            this.dgvScene.Columns["colScene_Remark"].ReadOnly = false;
        }

        /// <summary>
        /// The bar's Maximum is 109 and its LargeChange is left at the default of 10, so the
        /// highest value a user can scroll to is 109 - 10 + 1 = 100, matching the box's default
        /// maximum of 100.
        /// </summary>
        private void hsbScene_Dimmer_Intensity_ValueChanged(object sender, EventArgs e)
        {
            this.nudScene_Dimmer_Intensity.Value = hsbScene_Dimmer_Intensity.Value;
        }

        private void nudScene_Dimmer_Intensity_ValueChanged(object sender, EventArgs e)
        {
            // The Tag is updated only for user changes. During ReadScene the reply handler sets
            // this box and also writes the Tag itself.
            if (!isRead)
            {
                hsbScene_Dimmer_Intensity.Value = (int)nudScene_Dimmer_Intensity.Value;
                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.intensity = (byte)this.nudScene_Dimmer_Intensity.Value;
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }

            }
        }

        /// <summary>
        /// Sends the current scene's full record using the on-screen intensity and relay state, so
        /// the two Save buttons write identical messages. The row is kept in dgvr_Saved so the
        /// write reply can commit its running time.
        /// </summary>
        private void btnSave_Scene_Intensity_ONOFFStatus_Click(object sender, EventArgs e)
        {
            if (this.dgvScene.CurrentRow != null)
            {
                // Save selected row.
                this.dgvr_Saved = this.dgvScene.CurrentRow;
                // Get needed values
                byte unit = 1;
                byte sceneNo = (byte)this.dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                byte intensity = (byte)this.nudScene_Dimmer_Intensity.Value;
                // Relay combo index times 100: OFF sends 0, ON sends 100, the same encoding the
                // reply handler stores.
                byte onoffStatus = (byte)(this.cboScene_Relay_ONOFFStatus.SelectedIndex * 100);
                // Convert.ToString turns a null cell into "", so a blank or missing running time
                // is sent as 0 seconds.
                string m_SZTime = string.IsNullOrEmpty(Convert.ToString(this.dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value)) ? "00:00" : this.dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value.ToString();
                string[] m_SZTimes = m_SZTime.Split(':');
                int value = int.Parse(m_SZTimes[0]) * 60 + int.Parse(m_SZTimes[1]);
                byte running_High = (byte)(value / 256);
                byte running_Low = (byte)(value % 256);
                this.running_High_Saved = running_High;
                this.running_Low_Saved = running_Low;

                this.Cursor = Cursors.WaitCursor;
                //save
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 8;
                Variable.udpPackage.addtional = new byte[6];
                Variable.udpPackage.addtional[0] = unit;
                Variable.udpPackage.addtional[1] = sceneNo;
                Variable.udpPackage.addtional[2] = running_High;
                Variable.udpPackage.addtional[3] = running_Low;
                Variable.udpPackage.addtional[4] = intensity;
                Variable.udpPackage.addtional[5] = onoffStatus;
                Variable.udpSocket.Send();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the power-on behaviour. "Resume the same scene" (index 0) sends 0xFF. "Specify
        /// Scene NO." (index 1) sends 0x01, followed by a second message carrying the scene number.
        /// </summary>
        private void btnSave_Scene_Resume_Click(object sender, EventArgs e)
        {
            byte resumeSceneNO = 0;
            // The number is validated only when it will be sent. byte.TryParse accepts 0 to 255,
            // and text such as "N/A" or "300" shows the warning and sends nothing.
            if (this.cboScene_Resume.SelectedIndex == 1 && !byte.TryParse(this.txtSceneNO.Text.Trim(), out resumeSceneNO))
            {
                MessageBox.Show("The \"Scene NO.\" must be 0 to 255!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF053;
            Variable.udpPackage.addtional = new byte[1];
            if (this.cboScene_Resume.SelectedIndex == 0)
            {
                Variable.udpPackage.addtional[0] = 0xff;
            }
            else
            {
                Variable.udpPackage.addtional[0] = 0x01;
            }
            Variable.udpSocket.Send();
            Function.Delay(200);

            // The scene number goes in its own message after the mode. Its reply (61528) shows the
            // success box, while the mode reply shows it only for index 0, so each save shows the
            // box once.
            if (this.cboScene_Resume.SelectedIndex == 1)
            {
                Variable.udpPackage.operateCode = 0xF057;
                Variable.udpPackage.addtional = new byte[1];
                Variable.udpPackage.addtional[0] = resumeSceneNO;
                Variable.udpSocket.Send();
                Function.Delay(200);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Index 0 shows "N/A" in a read-only box, since no number is needed. Index 1 asks the
        /// device for the stored scene number, and its reply (61526) fills the box before the user
        /// edits it.
        /// </summary>
        private void cboScene_Resume_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboScene_Resume.SelectedIndex == 0)
            {
                this.txtSceneNO.Text = "N/A";
                this.txtSceneNO.ReadOnly = true;
                this.txtSceneNO.BackColor = Color.FromKnownColor(KnownColor.Info);
            }
            else
            {
                ReadScene_ResumeValue();
                this.txtSceneNO.ReadOnly = false;
                this.txtSceneNO.BackColor = Color.FromKnownColor(KnownColor.Window);
            }
        }

        private void btnRead_Scene_Click(object sender, EventArgs e)
        {
            ReadScene();
        }

        /// <summary>
        /// Scene 0 can only have its remark and running time edited; the intensity and relay
        /// controls are disabled for it. For other scenes, the controls are loaded from the
        /// selected row's Tag.
        /// </summary>
        private void dgvScene_SelectionChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                byte sceneNo = (byte)this.dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                if (sceneNo == 0)
                {
                    this.nudScene_Dimmer_Intensity.Enabled = false;
                    this.hsbScene_Dimmer_Intensity.Enabled = false;
                    this.btnSave_Scene_Dimmer_Intensity.Enabled = false;
                    this.cboScene_Relay_ONOFFStatus.Enabled = false;
                    this.btnSave_Scene_Relay_ONOFFStatus.Enabled = false;
                }
                else
                {
                    this.nudScene_Dimmer_Intensity.Enabled = true;
                    this.hsbScene_Dimmer_Intensity.Enabled = true;
                    this.btnSave_Scene_Dimmer_Intensity.Enabled = true;
                    this.cboScene_Relay_ONOFFStatus.Enabled = true;
                    this.btnSave_Scene_Relay_ONOFFStatus.Enabled = true;
                }
                if (this.dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    this.nudScene_Dimmer_Intensity.Value = sceneInfo.intensity;
                    if (this.cboScene_Relay_ONOFFStatus.Items.Count > 0)
                    {
                        // Any non-zero stored status counts as ON, matching how replies are
                        // normalised to 0 or 100.
                        this.cboScene_Relay_ONOFFStatus.SelectedIndex = sceneInfo.onoffStatus == 0 ? 0 : 1;
                    }
                }
            }
        }

        void frmTrailClick_1D1R_Load(object sender, EventArgs e)
        {
            // The device type is set on the shared socket before BaseInit runs.
            Variable.udpSocket.deviceType = 0x0802;
            BaseInit();
            InitDeviceList();
            // Item order matters: index 0 must be "resume same scene" and index 1 "specify
            // number", because both save and reply handling use these indexes.
            this.cboScene_Resume.Items.Add("Resume the same scene as before power off");
            this.cboScene_Resume.Items.Add("Specify Scene NO.");
            this.cboScene_Relay_ONOFFStatus.Items.Add("OFF");
            this.cboScene_Relay_ONOFFStatus.Items.Add("ON");
        }

        /// <summary>
        /// Dispatches every reply by operate code after the base class has handled it. Most cases
        /// are triggered by the requests sent from this form, and several match their reply to a
        /// grid row by scene number or dry-contact number carried in the payload.
        /// </summary>
        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);

            string remark = string.Empty;
            string delay = string.Empty;
            DataGridViewRow dgvr;

            switch (operateCode)
            {
                // Running-time reply: [1] scene number, [2]/[3] seconds high and low, [4]
                // intensity, [5] relay state. Only the first row with a matching scene number is
                // updated, because of the break.
                case 1:// Read Scene
                    foreach (object obj in this.dgvScene.Rows)
                    {
                        dgvr = (DataGridViewRow)obj;
                        if ((byte)dgvr.Cells["colScene_NO"].Value == addtional[1])
                        {
                            // Example: [2]=0, [3]=150 gives 150 seconds, shown as "02:30".
                            dgvr.Cells["colScene_RunningTime"].Value = ((addtional[2] * 256 + addtional[3]) / 60).ToString("00") + ":" + ((addtional[2] * 256 + addtional[3]) % 60).ToString("00");
                            // Setting these controls during ReadScene does not touch the Tag
                            // because isRead is set. The Tag is written directly a few lines
                            // below.
                            this.nudScene_Dimmer_Intensity.Value = addtional[4];
                            if (cboScene_Relay_ONOFFStatus.Items.Count > 0)
                            {
                                this.cboScene_Relay_ONOFFStatus.SelectedIndex = addtional[5] == 0 ? 0 : 1;
                            }
                            sceneInfo = (SceneInfo)dgvr.Tag;
                            sceneInfo.runningTime_High = addtional[2];
                            sceneInfo.runningTime_Low = addtional[3];
                            sceneInfo.intensity = addtional[4];
                            // Any non-zero relay byte is stored as 100, so the Tag only ever holds
                            // 0 or 100.
                            sceneInfo.onoffStatus = (byte)(addtional[5] == 0 ? 0 : 100);
                            dgvr.Tag = sceneInfo;
                            break;
                        }
                    }
                    break;
                case 9:// Write Scene
                    // On a 0xF8 acknowledgement, the running time that was sent is copied into the
                    // saved row's Tag and the row's modified mark is cleared. A different first
                    // byte leaves the row marked so the user can retry.
                    if (addtional[0] == 0xF8)
                    {
                        if (this.dgvr_Saved != null)
                        {
                            sceneInfo = (SceneInfo)this.dgvr_Saved.Tag;
                            sceneInfo.runningTime_High = this.running_High_Saved;
                            sceneInfo.runningTime_Low = this.running_Low_Saved;
                            this.dgvr_Saved.Tag = sceneInfo;
                            this.dgvr_Saved.Cells["colScene_Status"].Value = this.picNormal.Image;
                            this.dgvr_Saved.Cells["colScene_StatusValue"].Value = 0;
                        }
                    }
                    break;
                case 61477:// Read Scene Remark
                    #region
                    // Scene remark reply: [1] scene number, then text from byte 2. Bytes equal to
                    // 0xFF are skipped and the rest are read as ASCII and trimmed.
                    for (int i = 2; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 0xFF)
                        {
                            remark += Encoding.ASCII.GetString(addtional, i, 1);
                        }
                    }
                    remark = remark.Trim();
                    // Each reply appends a new row, so rows follow reply order. The running time
                    // starts blank until the matching code 1 reply fills it.
                    dgvScene.Rows.Add(1);
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_NO"].Value = addtional[1];
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Remark"].Value = remark;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_RunningTime"].Value = "";
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Status"].Value = this.picNormal.Image;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_StatusValue"].Value = 0;
                    // Every field of the scratch struct is set before it is stored, so nothing
                    // carries over from the previously handled row.
                    sceneInfo.sceneNO = addtional[1];
                    sceneInfo.remark = remark;
                    sceneInfo.runningTime_High = 0;
                    sceneInfo.runningTime_Low = 0;
                    sceneInfo.intensity = 0;
                    sceneInfo.onoffStatus = 0;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Tag = sceneInfo;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Selected = true;
                    #endregion
                    break;
                // Channel remark reply: byte 0 selects the channel (1 is the dimmer, anything else
                // the relay) and text starts at byte 1. The same text fills both the Channel tab
                // box and the read-only box on the Scene tab.
                case 61455:// Read Remark
                    for (int i = 1; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 0xFF)
                        {
                            remark += Encoding.ASCII.GetString(addtional, i, 1);
                        }
                    }
                    remark = remark.Trim();
                    if (addtional[0] == 1)
                    {
                        this.txtRemark_Dimmer.Text = remark;
                        this.txtScene_Dimmer_Remark.Text = remark;
                    }
                    else
                    {
                        this.txtRemark_Relay.Text = remark;
                        this.txtScene_Relay_Remark.Text = remark;
                    }
                    break;
                case 61457:// Save Remark
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case 61463:// Read LowerLimit , HigherLimit
                    // One operate code carries both limits: [0]=0 is the lower limit, anything
                    // else the higher limit. An unset value (0xFF) shows the defaults of 0 and
                    // 100, and other values must be within the box's range.
                    if (addtional[0] == 0)
                    {
                        nudLowerLimit.Value = addtional[1] == 0xFF ? 0 : addtional[1];
                    }
                    else
                    {
                        nudHigherLimit.Value = addtional[1] == 0xFF ? 100 : addtional[1];
                    }
                    break;
                case 61465:// Save LowerLimit , HigherLimit
                    if (addtional[0] == 1)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case 61518:// Read Switching On Delay
                    // The device stores tenths of a second. Example: 25 shows as 2.5. The box
                    // allows 0 to 25, so bytes 0 to 250 fit.
                    nudSwitchingOn.Value = (decimal)(addtional[0] / 10d);
                    break;
                case 61520:// Save Switching On Delay
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case 61504:// Read Protection Delay
                    // Protection delay is a whole number of minutes, 0 to 60 in the box.
                    nudProtection.Value = addtional[0];
                    break;
                case 61506:// Save Protection Delay
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case 61522:// Read Scene Resume
                    // 0xFF means resume the previous scene; any other value selects "Specify Scene
                    // NO.". Choosing index 1 raises SelectedIndexChanged, which in turn requests
                    // the stored number.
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
                case 61526:// Read Scene Resume NO.
                    txtSceneNO.Text = addtional[0].ToString();
                    break;
                case 61524:// Save Scene Resume
                    if (addtional[0] == 0xF8)
                    {
                        if (cboScene_Resume.SelectedIndex == 0)
                        {
                            MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
                case 61528:// Save Scene Resume NO.
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                // Scene remark save acknowledgement: the row matching scene [1] takes its cell
                // remark as the committed Tag value and drops its modified mark. Only the first
                // matching row is updated.
                case 61479:
                    #region 读当前场景相关操作
                    foreach (object obj in this.dgvScene.Rows)
                    {
                        dgvr = (DataGridViewRow)obj;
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
                    #endregion
                    break;
                case 53766:
                    #region 读Dry Contact类型
                    // A 0xF8 first byte is treated as success. Every other byte in the payload is
                    // passed to GetDryContactType, which adds grid rows and numbers them in order.
                    if (addtional[0] == 0xF8)
                    {
                        foreach (byte b in addtional)
                        {
                            if (b != 0xF8)
                            {
                                GetDryContactType(b);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Type failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    #endregion
                    break;
                case 53809:
                    #region 读Dry Contact模式
                    if (addtional[0] == 0xF8)
                    {
                        // Mode bytes are positional: byte i belongs to every grid row numbered i.
                        // A type-0 contact has two such rows, ON and OFF. Type-0 rows show "N/A";
                        // others show "On/Off Mode" for 0 and "Dimming Mode" otherwise.
                        for (int i = 1; i < lenOfAddtional; i++)
                        {
                            foreach (object obj in this.dgvDryContactInformation.Rows)
                            {
                                dgvr = (DataGridViewRow)obj;
                                if (int.Parse(dgvr.Cells["colNO"].Value.ToString()) == i)
                                {
                                    dgvr.Cells["colMode_Value"].Value = addtional[i];

                                    if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0)
                                    {
                                        dgvr.Cells["colMode"].Value = "N/A";
                                    }
                                    else
                                    {
                                        if (addtional[i] == 0x00)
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
                    }
                    else
                    {
                        MessageBox.Show("Read Mode failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    #endregion
                    break;
                case 53777:
                    #region 读Dry Contact备注
                    if (addtional[0] == 0xF8)
                    {
                        // Remark reply: [1] contact index (grid number minus 1), [2] state (0 =
                        // OFF row, 1 = any other row), text from byte 3. Only the first row
                        // matching both number and state is updated.
                        for (int i = 3; i < lenOfAddtional; i++)
                        {
                            if (addtional[i] != 0xFF)
                            {
                                remark += Encoding.ASCII.GetString(addtional, i, 1);
                            }
                        }

                        remark = remark.Trim();

                        foreach (object obj in this.dgvDryContactInformation.Rows)
                        {
                            dgvr = (DataGridViewRow)obj;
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
                        MessageBox.Show("Read Remark failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    #endregion
                    break;
                case 53785:
                    #region 读Dry Contact延时
                    if (addtional[0] == 0xF8)
                    {
                        // Delay is a seconds count in bytes 3 and 4, shown as minutes:seconds
                        // without zero padding. Example: 0x01, 0x2C gives 300 seconds, shown as
                        // "5:0".
                        delay = (((addtional[3] * 256 + addtional[4]) / 60)).ToString() + ":" + ((addtional[3] * 256 + addtional[4]) % 60);

                        foreach (object obj in this.dgvDryContactInformation.Rows)
                        {
                            dgvr = (DataGridViewRow)obj;

                            // Rows with a non-zero type are always set to "N/A". Only type-0 rows
                            // can carry a delay, matched by number ([1] + 1) and state, with the
                            // ON row as 1 and the OFF row as 0.
                            if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0x00)
                            {
                                if (int.Parse(dgvr.Cells["colNO"].Value.ToString()) == addtional[1] + 1 && (dgvr.Cells["colStatus"].Value.ToString() == "ON" ? 0x01 : 0x00) == addtional[2])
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
                        MessageBox.Show("Read Delay failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    #endregion
                    break;
                case 53789:
                    #region 读当前Dry Contact的Commands
                    // Command reply layout: [3] command index (shown plus 1), [4] type, [5] subnet
                    // and [6] device (255 shown as 0), [7] and [8] parameters 1 and 2, [9] and
                    // [10] parameter 3 high and low. Each reply appends one row.
                    if (addtional[0] == 0xF8)
                    {
                        string type = string.Empty;
                        string parameter1 = string.Empty;
                        string parameter2 = string.Empty;
                        string parameter3 = string.Empty;
                        GetAddtionalDescription(addtional[4], addtional[7], addtional[8], addtional[9], addtional[10], out type, out parameter1, out parameter2, out parameter3);

                        this.dgvCommandsOfCurrentDryContact.Rows.Add(1);
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_NO"].Value = (addtional[3] + 1).ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_SubnetID"].Value = (addtional[5] == 255 ? 0 : addtional[5]).ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_DeviceID"].Value = (addtional[6] == 255 ? 0 : addtional[6]).ToString();
                        // A type of 255 is stored as 3, the same mapping GetAddtionalDescription
                        // applies before describing it. The hidden ID columns keep the raw bytes
                        // next to the display text.
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_TypeID"].Value = (addtional[4] == 255 ? 3 : addtional[4]).ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Type"].Value = type;
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1ID"].Value = addtional[7].ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1"].Value = parameter1;
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2ID"].Value = addtional[8].ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2"].Value = parameter2;
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_High"].Value = addtional[9].ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_Low"].Value = addtional[10].ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3"].Value = parameter3;
                    }
                    else
                    {
                        MessageBox.Show("Read commands of current Dry Contact failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    #endregion
                    break;
                case 297:
                    #region 读已Enable的Dry Contact状态
                    // Four positional bytes, one per dry contact: exactly 1 means enabled, and any
                    // other value leaves the box unchecked.
                    chkEnableDryContact1.Checked = addtional[0] == 0x01;
                    chkEnableDryContact2.Checked = addtional[1] == 0x01;
                    chkEnableDryContact3.Checked = addtional[2] == 0x01;
                    chkEnableDryContact4.Checked = addtional[3] == 0x01;
                    #endregion
                    break;
                case 299:
                    #region 保存Enable Dry Contact的状态
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Resizes the form to fit the chosen tab before the base handler runs. Reads are sent only
        /// once subnet and device IDs are non-zero. Channel values are read every time; scenes and
        /// dry-contact details only when their grid is empty, so switching back keeps edits on
        /// screen.
        /// </summary>
        protected override void tbcDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tbcDevice.SelectedTab.Name)
            {
                case "tpChannel":
                    this.ChangeFormSize(new Size(597, 342));
                    break;
                case "tpScene":
                    this.ChangeFormSize(new Size(1009, 341));
                    break;
                case "tpDryContact":
                    this.ChangeFormSize(new Size(1162, 485));
                    break;
            }

            base.tbcDevice_SelectedIndexChanged(sender, e);

            if (Variable.subnetID != 0x00 && Variable.deviceID != 0x00)
            {
                switch (tbcDevice.SelectedTab.Name) 
                {
                    case "tpChannel":
                        ReadAll_Channel();
                        break;
                    case "tpScene":
                        if (this.dgvScene.Rows.Count == 0)
                        {
                            ReadAll_Scene();
                        }
                        break;
                    case "tpDryContact":
                        // Enable states are read on every visit to the tab, but the full
                        // dry-contact read, which rebuilds the grid, only runs when the grid is
                        // empty.
                        ReadDryContactStatus();
                        if (this.dgvDryContactInformation.Rows.Count == 0)
                        {
                            ReadAll();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Requests the lower dimmer limit with selector 0. ReadHigherLimit uses the same operate
        /// code with selector 1, and the reply handler tells them apart by byte 0.
        /// </summary>
        private void ReadLowerLimit()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61462;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 0;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }

        private void ReadHigherLimit()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61462;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Requests channel 1's remark. ReadRemark_Relay sends channel 2, and both replies go
        /// through the 61455 case.
        /// </summary>
        private void ReadRemark_Dimmer()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF00E;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 1;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// No payload: a null addtional sends only the operate code.
        /// </summary>
        private void ReadSwitchingOn()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61517;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }

        private void ReadProtection()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61503;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }

        private void ReadRemark_Relay()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF00E;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 2;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }

        private void ReadAll_Dimmer()
        {
            ReadLowerLimit();
            ReadHigherLimit();
            ReadRemark_Dimmer();
        }

        private void ReadAll_Relay()
        {
            ReadSwitchingOn();
            ReadProtection();
            ReadRemark_Relay();
        }

        /// <summary>
        /// Runs the same six reads as ReadAll_Dimmer followed by ReadAll_Relay, each followed by
        /// its own 200 ms delay.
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
        /// Sends two messages with one operate code: selector 0 with the lower limit, then selector
        /// 1 with the higher limit. The delay between them keeps the two sends apart, because they
        /// share the package buffer.
        /// </summary>
        private void btnSave_LowerLimit_HigherLimit_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61464;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 0;
            Variable.udpPackage.addtional[1] = (byte)nudLowerLimit.Value;
            Variable.udpSocket.Send();
            Function.Delay(200);

            Variable.udpPackage.addtional[0] = 1;
            Variable.udpPackage.addtional[1] = (byte)nudHigherLimit.Value;
            Variable.udpSocket.Send();
            this.Cursor = Cursors.Default;
        }

        private void btnSave_Remark_Dimmer_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            // Channel remark payload: byte 0 selects the channel (1 for the dimmer), then 20 ASCII
            // bytes padded with spaces. The text box's MaxLength of 20 keeps Array.Copy within the
            // buffer.
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 1;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20;
            }

            byte[] inputBytes = Encoding.ASCII.GetBytes(txtRemark_Dimmer.Text.Trim());
            Array.Copy(inputBytes, 0, Variable.udpPackage.addtional, 1, inputBytes.Length);
            Variable.udpSocket.Send();
        }

        private void btnSave_SwitchingOn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61519;
            Variable.udpPackage.addtional = new byte[1];
            // The box holds seconds with one decimal and the device takes tenths. Example: 2.5 *
            // 10 = 25. The maximum of 25 s gives 250, which still fits in a byte.
            Variable.udpPackage.addtional[0] = (byte)(nudSwitchingOn.Value * 10);
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }

        private void btnSave_Protection_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 61505;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = (byte)nudProtection.Value;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }

        private void btnSave_Remark_Relay_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            // Same layout as the dimmer remark save, with channel byte 2 for the relay.
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 2;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20;
            }

            byte[] inputBytes = Encoding.ASCII.GetBytes(txtRemark_Relay.Text.Trim());
            Array.Copy(inputBytes, 0, Variable.udpPackage.addtional, 1, inputBytes.Length);
            Variable.udpSocket.Send();
        }

        /// <summary>
        /// Reads the resume setting, then every scene in the chosen range, then both channel
        /// remarks, which fill the read-only remark boxes on the Scene tab.
        /// </summary>
        private void ReadAll_Scene()
        {
            ReadScene_Resume();
            ReadScene();
            ReadRemark_Dimmer();
            ReadRemark_Relay();
        }

        /// <summary>
        /// Clears the grid and asks for the remark and running time of each scene from From to To
        /// inclusive. Remark replies create the rows, and running-time replies fill them. Example:
        /// the default range 0 to 3 sends eight requests, each followed by a 300 ms delay.
        /// </summary>
        private void ReadScene()
        {
            this.isRead = true;
            dgvScene.Rows.Clear();
            // If From is greater than To, nothing is sent and the grid stays empty. Both boxes
            // stop at 12, so the byte counter cannot wrap.
            for (byte i = (byte)(this.nudSceneNO_From.Value); i <= (byte)(this.nudSceneNO_To.Value); i++)
            {
                ReadScene_Remark(i);
                ReadScene_RunningTime(i);
            }
            // isRead is cleared only after the loop, so replies handled during the delays do not
            // trigger the edit handlers.
            this.isRead = false;
            if (dgvScene.Rows.Count > 0)
            {
                // Toggling row 0's selection raises SelectionChanged with isRead false, which
                // loads that scene's intensity and relay state into the controls and sets whether
                // they are enabled.
                dgvScene.Rows[0].Selected = false;
                dgvScene.Rows[0].Selected = true;
            }
        }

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

        private void ReadScene_Resume()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF051;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }

        private void ReadScene_ResumeValue()
        {
            this.Cursor = Cursors.WaitCursor;
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF055;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Maps a type byte to its display name and adds its grid row or rows, using the shared row
        /// counter as the contact number. Type 0 gets two rows, ON and OFF, with the same number
        /// and a "0:0" delay. Other types get one row with status and delay "N/A". Unlisted values
        /// get an empty name.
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
            }

            // The separate ON and OFF rows for type 0 are what the remark, delay and command reads
            // use to send a state byte per row. Example: types 0 and 3 give rows "1 ON", "1 OFF"
            // and "2".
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
                dgvDryContactInformation.Rows.Add(1);
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = strType;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "N/A";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "N/A";
            }
            row += 1;
            return strType;
        }

        /// <summary>
        /// Builds the display text for a command from its type and parameter bytes. Every parameter
        /// starts as "N/A" and only the fields a type uses are filled. The type name comes from
        /// Function.GetKeyFunctionDesc, and a type of 255 is treated as 3, which shows no
        /// parameters.
        /// </summary>
        private void GetAddtionalDescription(byte type_Byte, byte parameter1_Byte, byte parameter2_Byte, byte parameter3_High_Byte, byte parameter3_Low_Byte, out string type, out string parameter1, out string parameter2, out string parameter3)
        {
            parameter1 = "N/A";
            parameter2 = "N/A";
            parameter3 = "N/A";
            if (type_Byte == 255)
            {
                type_Byte = 3;
            }
            type = Function.GetKeyFunctionDesc("S-Wave", type_Byte);
            switch (type_Byte)
            {
                case 0:// Recall Scene
                    parameter1 = parameter1_Byte.ToString() + "(Area no.)";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                    break;
                case 1:// Recall Sequence
                    parameter1 = parameter1_Byte.ToString() + "(Area no.)";
                    parameter2 = parameter2_Byte.ToString() + "(Sequence no.)";
                    break;
                case 2:// On Off S-Wave relay Switch
                    parameter1 = parameter1_Byte.ToString() + "(Switch no.)";
                    parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                    break;
                case 3:// No Function
                    break;
                case 4:// Dimming Channel
                    parameter1 = parameter1_Byte.ToString() + "(Cannel No.)";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    // Parameter 3 is a seconds count shown as minutes:seconds without padding.
                    // Example: high 0, low 90 gives "1:30".
                    parameter3 = (((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString()).ToString() + "(Running time(mm:ss))";
                    break;
                case 5:// Recall Scene
                    parameter1 = "All areas";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                    break;
                case 6:// Dimming Channel
                    parameter1 = "All Channels";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    parameter3 = (((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString()).ToString() + "(Running time(mm:ss))";
                    break;
                case 7:// Stop On Off S-Wave relay Switch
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
                        case 0x00:
                            break;
                        case 0x01:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 0x02:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 0x03:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 0x04:
                            // Values up to 30 are shown as Celsius; higher values are shown as the
                            // byte plus one in Fahrenheit. Example: 25 shows "25C", 71 shows
                            // "72F".
                            parameter2 = parameter2_Byte <= 30 && parameter2_Byte >= 0 ? (parameter2_Byte).ToString() + "C(Temperature)" : (parameter2_Byte + 1).ToString() + "F(Temperature)";
                            break;
                        case 0x05:
                            parameter2 = Function.GetKeyFunctionDesc("AC FAN Speed", parameter2_Byte) + "(FAN speed)";
                            break;
                        case 0x06:
                            parameter2 = Function.GetKeyFunctionDesc("AC Mode", parameter2_Byte) + "(Mode)";
                            break;
                        case 0x07:
                            parameter2 = parameter2_Byte <= 30 && parameter2_Byte >= 0 ? (parameter2_Byte).ToString() + "C(Temperature)" : ((parameter2_Byte + 1).ToString() + "F(Temperature)");
                            break;
                        case 0x08:
                            parameter2 = parameter2_Byte <= 30 && parameter2_Byte >= 0 ? (parameter2_Byte).ToString() + "C(Temperature)" : ((parameter2_Byte + 1).ToString() + "F(Temperature)");
                            break;
                        case 0x09:
                            parameter2 = parameter2_Byte.ToString();
                            break;
                        case 0x0A:
                            parameter2 = parameter2_Byte.ToString();
                            break;
                        case 0x0B:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 0x0C:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 0x0D:
                            parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                            break;
                        case 0x0E:
                            parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                            break;
                        case 0x0F:
                            parameter2 = parameter2_Byte.ToString();
                            // For these sub-functions only the low byte of parameter 3 is used,
                            // looked up as a valid or invalid flag.
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 0x10:
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 0x11:
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 0x12:
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 0x13:
                            parameter2 = parameter2_Byte <= 30 && parameter2_Byte >= 0 ? (parameter2_Byte).ToString() + "C(Temperature)" : ((parameter2_Byte + 1).ToString() + "F(Temperature)");
                            break;
                        case 0x14:
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 0x15:
                            parameter2 = Function.GetKeyFunctionDesc("Floor Heating Mode", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 0x16:
                            parameter2 = parameter2_Byte.ToString() + "(Page no.)";
                            break;
                    }
                    break;
                case 13:// Scene
                    parameter1 = parameter1_Byte.ToString();
                    parameter2 = "N/A";
                    parameter3 = (((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString()).ToString() + "(Running time(mm:ss))";
                    break;
                case 18:// Radio control
                    parameter1 = Function.GetKeyFunctionDesc("Zone-Audio 2", parameter1_Byte);
                    switch (parameter1_Byte)
                    {
                        case 0x01:
                            parameter2 = Function.GetKeyFunctionDesc("Source Control", parameter2_Byte);
                            break;
                        case 0x02:
                            parameter2 = Function.GetKeyFunctionDesc("Play Mode", parameter2_Byte);
                            break;
                        case 0x03:
                            parameter2 = Function.GetKeyFunctionDesc("Play List/Radio Channel", parameter2_Byte);
                            switch (parameter2_Byte)
                            {
                                case 0x01: // Radio Channel Up
                                    break;
                                case 0x02:// Radio Channel Down
                                    break;
                                case 0x03:// Recall Radio Channel
                                    // Channel or track number spread over two bytes. Example: high
                                    // 1, low 4 gives 260.
                                    parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                                    break;
                                case 0x04: // Next
                                    break;
                                case 0x05: // Previous
                                    break;
                                case 0x06:// Play directly
                                    parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                                    break;
                            }
                            break;
                        case 0x04:
                            parameter2 = Function.GetKeyFunctionDesc("Play Control", parameter2_Byte);
                            break;
                        case 0x05:
                            parameter2 = Function.GetKeyFunctionDesc("Volume Control", parameter2_Byte);
                            switch (parameter2_Byte)
                            {
                                case 0x01:
                                    switch (parameter3_High_Byte)
                                    {
                                        case 0x01:// Increment
                                            parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                                            break;
                                        case 0x02:// Decrement
                                            parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                                            break;
                                        case 0x03:// Determined
                                            // Volume byte 0 is full and 79 is silent. Example: low
                                            // 40 gives round(39 / 79 * 100) = 49%.
                                            parameter3 = "VOL: " + Math.Round((79.0 - parameter3_Low_Byte) / 79.0 * 100).ToString() + "%";
                                            break;
                                    }
                                    break;
                                case 0x02:// Increment
                                    parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_Low_Byte);
                                    break;
                                case 0x03:// Decrement
                                    parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_Low_Byte);
                                    break;
                            }
                            break;
                        case 0x06:
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Clears the four enable boxes before asking, so if no reply comes the boxes show
        /// unchecked instead of old values. The reply (297) checks them again.
        /// </summary>
        private void ReadDryContactStatus()
        {
            if (Variable.subnetID != 0x00 && Variable.deviceID != 0x00)
            {
                this.Cursor = Cursors.WaitCursor;

                this.chkEnableDryContact1.CheckState = CheckState.Unchecked;
                this.chkEnableDryContact2.CheckState = CheckState.Unchecked;
                this.chkEnableDryContact3.CheckState = CheckState.Unchecked;
                this.chkEnableDryContact4.CheckState = CheckState.Unchecked;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x128;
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
        /// Sends one byte per contact, 1 for checked and 0 otherwise, in contact order 1 to 4, the
        /// same order the read reply uses.
        /// </summary>
        private void WriteDryContactStatus()
        {
            if (Variable.subnetID != 0x00 && Variable.deviceID != 0x00)
            {
                this.Cursor = Cursors.WaitCursor;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x12A;
                Variable.udpPackage.addtional = new byte[4];
                Variable.udpPackage.addtional[0] = (byte)(this.chkEnableDryContact1.CheckState == CheckState.Checked ? 0x01 : 0x00);
                Variable.udpPackage.addtional[1] = (byte)(this.chkEnableDryContact2.CheckState == CheckState.Checked ? 0x01 : 0x00);
                Variable.udpPackage.addtional[2] = (byte)(this.chkEnableDryContact3.CheckState == CheckState.Checked ? 0x01 : 0x00);
                Variable.udpPackage.addtional[3] = (byte)(this.chkEnableDryContact4.CheckState == CheckState.Checked ? 0x01 : 0x00);
                Variable.udpSocket.Send();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the dry-contact grid from nothing. The row counter restarts at 1 and isScan
        /// blocks command reads while the type reply adds rows.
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
                Function.Delay(200);
                isScan = false;
                this.Cursor = Cursors.Default;
            }
        }

        private void ReadDryContactMode()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;
                // Mode cells are blanked first, so any row the reply does not reach is left
                // visibly empty.
                foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                {
                    dgvr.Cells["colMode"].Value = "";
                }
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD230;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(500);
                this.Cursor = Cursors.Default;
            }
        }

        private void ReadDryContactRemark()
        {
            if (Variable.subnetID != 0x00 && Variable.deviceID != 0x00)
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
                // One request per grid row with the contact index (number minus 1) and a state
                // byte, 0 for the OFF row and 1 for any other row. A type-0 contact therefore gets
                // separate requests for its ON and OFF remarks.
                foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                {
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dgvr.Cells["colNO"].Value.ToString()) - 1);
                    if (dgvr.Cells["colStatus"].Value.ToString() == "OFF")
                    {
                        Variable.udpPackage.addtional[1] = 0x00;
                    }
                    else
                    {
                        Variable.udpPackage.addtional[1] = 0x01;
                    }
                    Variable.udpSocket.Send();
                    Function.Delay(200);
                }
                this.Cursor = Cursors.Default;
            }
        }

        private void ReadDryContactDelay()
        {
            if (Variable.subnetID != 0x00 && Variable.deviceID != 0x00)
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
                // Only type-0 rows are requested, since the reply handler shows "N/A" for every
                // other type. Each request is followed by a 500 ms delay.
                foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                {
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dgvr.Cells["colNO"].Value.ToString()) - 1);
                    if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0x00)
                    {
                        if (dgvr.Cells["colStatus"].Value.ToString() == "OFF")
                        {
                            Variable.udpPackage.addtional[1] = 0x00;
                        }
                        else
                        {
                            Variable.udpPackage.addtional[1] = 0x01;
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

        private void tsmRefresh_All_DryContact_Click(object sender, EventArgs e)
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                ReadAll();
            }
        }

        /// <summary>
        /// Order matters: the type read rebuilds the rows that the mode, remark, delay and command
        /// reads walk or select, so it has to come before them.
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
        /// Clicking the grid reloads the command list for the selected contact, unless the type
        /// scan is still adding rows.
        /// </summary>
        private void dgvDryContactInformation_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// Sends one request for each command number from From to To for the selected contact. The
        /// replies fill the commands grid. The contact index is the grid number minus 1, and the
        /// state byte is 0 only for a type-0 OFF row.
        /// </summary>
        private void ReadCommandsOfCurrentDryContact()
        {
            if (this.dgvDryContactInformation.CurrentRow != null && this.dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value != null)
            {
                int type = int.Parse(this.dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value.ToString());
                byte sw = byte.Parse((byte.Parse(this.dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                int FROM = -1;
                int TO = -1;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD21C;
                Variable.udpPackage.addtional = new byte[3];
                Variable.udpPackage.addtional[0] = sw;
                Variable.udpPackage.addtional[1] = 0x01;
                string status;
                switch (type)
                {
                    // Type 0 and types 4 to 6 allow a range; a To of "1" left over from a
                    // single-command type is widened to "3". Types 1 to 3 lock the range to
                    // command 1. Type 255 only clears the grid.
                    case 0:
                        status = this.dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString();
                        if (status == "OFF")
                        {
                            Variable.udpPackage.addtional[1] = 0x00;
                        }
                        if (txtCommand_To.Text == "1")
                        {
                            txtCommand_To.Text = "3";
                        }
                        this.txtCommand_From.Enabled = true;
                        this.txtCommand_To.Enabled = true;
                        break;
                    case 1:
                    case 2:
                    case 3:
                        this.txtCommand_From.Text = "1";
                        this.txtCommand_To.Text = "1";
                        this.txtCommand_From.Enabled = false;
                        this.txtCommand_To.Enabled = false;
                        break;
                    case 4:
                    case 5:
                    case 6:
                        if (txtCommand_To.Text == "1")
                        {
                            txtCommand_To.Text = "3";
                        }
                        this.txtCommand_From.Enabled = true;
                        this.txtCommand_To.Enabled = true;
                        break;
                    case 255:
                        dgvCommandsOfCurrentDryContact.Rows.Clear();
                        return;
                }
                if (txtCommand_From.Text == "")
                {
                    txtCommand_From.Text = "1";
                }
                if (txtCommand_To.Text == "")
                {
                    txtCommand_To.Text = "1";
                }
                // A reversed range is reset to 1..1 instead of sending nothing. Example: From 5,
                // To 2 reads only command 1.
                if (int.Parse(txtCommand_From.Text) > int.Parse(txtCommand_To.Text))
                {
                    txtCommand_From.Text = "1";
                    txtCommand_To.Text = "1";
                }
                FROM = int.Parse(this.txtCommand_From.Text);
                TO = int.Parse(this.txtCommand_To.Text);
                dgvCommandsOfCurrentDryContact.Rows.Clear();
                this.Cursor = Cursors.WaitCursor;
                for (int i = FROM; i <= TO; i++)
                {
                    // The request uses the zero-based command index, while the reply shows index +
                    // 1, so command 1 is sent as 0. Each send is followed by a 500 ms delay.
                    Variable.udpPackage.addtional[2] = (byte)(i - 1);
                    Variable.udpSocket.Send();
                    Function.Delay(500);
                }
                this.Cursor = Cursors.Default;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// Checkboxes shown as buttons act as action buttons here. The dialog edits the types for
        /// the rows in the grid, then the box is unchecked again and a full ReadAll rebuilds the
        /// grid from the device.
        /// </summary>
        private void chkType_Click(object sender, EventArgs e)
        {
            if (this.dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkType.ForeColor = Color.Red;
                frmModify_Type frm = new frmModify_Type(this.dgvDryContactInformation);
                frm.ShowDialog();
                this.chkType.CheckState = CheckState.Unchecked;
                this.chkType.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ReadAll();
            }
            else
            {
                this.chkType.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// After the mode dialog closes, only the modes are read again, since the rows themselves
        /// do not change.
        /// </summary>
        private void chkMode_Click(object sender, EventArgs e)
        {
            if (this.dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkMode.ForeColor = Color.Red;
                frmModify_Mode frm = new frmModify_Mode(this.dgvDryContactInformation);
                frm.ShowDialog();
                this.chkMode.CheckState = CheckState.Unchecked;
                this.chkMode.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ReadDryContactMode();
            }
            else
            {
                this.chkMode.CheckState = CheckState.Unchecked;
            }
        }

        private void chkRemark_Click(object sender, EventArgs e)
        {
            if (this.dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkRemark.ForeColor = Color.Red;
                frmModify_Remark frm = new frmModify_Remark(this.dgvDryContactInformation);
                frm.ShowDialog();
                this.chkRemark.CheckState = CheckState.Unchecked;
                this.chkRemark.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ReadDryContactRemark();
            }
            else
            {
                this.chkRemark.CheckState = CheckState.Unchecked;
            }
        }

        private void chkDelay_Click(object sender, EventArgs e)
        {
            if (this.dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkDelay.ForeColor = Color.Red;
                frmModify_Delay frm = new frmModify_Delay(this.dgvDryContactInformation);
                frm.ShowDialog();
                this.chkDelay.CheckState = CheckState.Unchecked;
                this.chkDelay.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ReadDryContactDelay();
            }
            else
            {
                this.chkDelay.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Opens the command editor for the selected contact, passing its zero-based index and a
        /// state of 0 for an OFF row or 1 for any other row. The list is then read again so it
        /// shows what the device now holds.
        /// </summary>
        private void dgvCommandsOfCurrentDryContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (dgvCommandsOfCurrentDryContact.Rows.Count > 0)
                {
                    byte Sw = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                    byte Status = byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF" ? "0" : "1");
                    frmSWave_Commands_Settings frm = new frmSWave_Commands_Settings(this.dgvCommandsOfCurrentDryContact, Sw, Status);
                    frm.ShowDialog();
                    ReadCommandsOfCurrentDryContact();
                }
            }
        }
    }
}
