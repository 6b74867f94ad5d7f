/*
 * Runs a settings window for a three-relay device through Variable.udpSocket. Each read or save
 * action fills the shared Variable.udpPackage with the chosen subnet and device, an operate code
 * and payload bytes, sends it, and usually waits with Function.Delay. Replies are not read where
 * they are requested: every reply arrives in _OnDataArrival, which switches on the operate code
 * and writes the values into grids, boxes and row tags. Switching tabs resizes the form and starts
 * that tab's reads. The flags isRead and isScan mark bulk reads so that selection and edit
 * handlers stay quiet, and the string modify records which scene column is being edited.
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
    public partial class frmTrailClick_3R : BaseForm_General
    {
        /// <summary>
        /// Builds the designer layout first, because every handler wired below uses controls that
        /// InitializeComponent creates. Several buttons share one handler: the three switching-on,
        /// protection and scene on/off Save buttons. Those handlers act on all three relays at once
        /// and never look at sender.
        /// </summary>
        public frmTrailClick_3R()
        {
            InitializeComponent();
            Load += new EventHandler(frmTrailClick_3R_Load);

            tsmRefresh_Relay_SwitchingOn.Click += new EventHandler(tsmRefresh_Relay_SwitchingOn_Click);
            tsmRefresh_Relay_Protection.Click += new EventHandler(tsmRefresh_Relay_Protection_Click);
            tsmRefresh_Relay_Remark.Click += new EventHandler(tsmRefresh_Relay_Remark_Click);
            tsmRefresh_Relay.Click += new EventHandler(tsmRefresh_Relay_Click);

            btnSave_SwitchingOn_1.Click += new EventHandler(btnSave_SwitchingOn_Click);
            btnSave_SwitchingOn_2.Click += new EventHandler(btnSave_SwitchingOn_Click);
            btnSave_SwitchingOn_3.Click += new EventHandler(btnSave_SwitchingOn_Click);

            btnSave_Protection_1.Click += new EventHandler(btnSave_Protection_Click);
            btnSave_Protection_2.Click += new EventHandler(btnSave_Protection_Click);
            btnSave_Protection_3.Click += new EventHandler(btnSave_Protection_Click);

            btnSave_Remark_Relay_1.Click += new EventHandler(btnSave_Remark_Relay_1_Click);
            btnSave_Remark_Relay_2.Click += new EventHandler(btnSave_Remark_Relay_2_Click);
            btnSave_Remark_Relay_3.Click += new EventHandler(btnSave_Remark_Relay_3_Click);

            // SelectionChanged copies the selected scene's stored relay states into the three
            // combo boxes. Like the other scene grid handlers, it skips its work while isRead is
            // set.
            dgvScene.SelectionChanged += new EventHandler(dgvScene_SelectionChanged);

            btnRead_Scene.Click += new EventHandler(btnRead_Scene_Click);

            cboScene_Resume.SelectedIndexChanged += new EventHandler(cboScene_Resume_SelectedIndexChanged);
            btnSave_Scene_Resume.Click += new EventHandler(btnSave_Scene_Resume_Click);

            btnSave_Scene_Relay_ONOFFStatus_1.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            btnSave_Scene_Relay_ONOFFStatus_2.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            btnSave_Scene_Relay_ONOFFStatus_3.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);

            btnModify_Scene_Remark.Click += new EventHandler(btnModify_Scene_Remark_Click);
            btnModify_Scene_RunningTime.Click += new EventHandler(btnModify_Scene_RunningTime_Click);
            btnSave_Scene_Modification.Click += new EventHandler(btnSave_Scene_Modification_Click);
            btnCancel_Scene_Modification.Click += new EventHandler(btnCancel_Scene_Modification_Click);
            // These three handlers form the scene edit flow. CellClick opens the time picker over
            // a running-time cell, CellValueChanged flags an edited row, and CellLeave hides the
            // picker again.
            dgvScene.CellValueChanged += new DataGridViewCellEventHandler(dgvScene_CellValueChanged);
            dgvScene.CellClick += new DataGridViewCellEventHandler(dgvScene_CellClick);
            dgvScene.CellLeave += new DataGridViewCellEventHandler(dgvScene_CellLeave);

            cboScene_Relay_ONOFFStatus_1.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged);
            cboScene_Relay_ONOFFStatus_2.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_2_SelectedIndexChanged);
            cboScene_Relay_ONOFFStatus_3.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_3_SelectedIndexChanged);


            // Both command range boxes share the Function.OnlyInputFigure key handler.
            // ReadCommandsOfCurrentDryContact later parses their text with int.Parse.
            txtCommand_From.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            txtCommand_To.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            btnSave_EnableDryContact.Click += new EventHandler(btnSave_EnableDryContact_Click);
            tsmRefresh_EnableDryContact.Click += new EventHandler(tsmRefresh_EnableDryContact_Click);
            tsmRefresh_DryContact_Mode.Click += new EventHandler(tsmRefresh_DryContact_Mode_Click);
            tsmRefresh_DryContact_Remark.Click += new EventHandler(tsmRefresh_DryContact_Remark_Click);
            tsmRefresh_DryContact_Delay.Click += new EventHandler(tsmRefresh_DryContact_Delay_Click);
            tsmRefresh_CommandsOfCurrentDryContact.Click += new EventHandler(tsmRefresh_CommandsOfCurrentDryContact_Click);
            tsmRefresh_All_DryContact.Click += new EventHandler(tsmRefresh_All_DryContact_Click);
            // The SelectionChanged body is empty. The command list is reread from Click instead,
            // and only when no type scan is running.
            dgvDryContactInformation.SelectionChanged += new EventHandler(dgvDryContactInformation_SelectionChanged);
            dgvDryContactInformation.Click += new EventHandler(dgvDryContactInformation_Click);
            btnConfirm.Click += new EventHandler(btnConfirm_Click);
            chkType.Click += new EventHandler(chkType_Click);
            chkMode.Click += new EventHandler(chkMode_Click);
            chkRemark.Click += new EventHandler(chkRemark_Click);
            chkDelay.Click += new EventHandler(chkDelay_Click);
            dgvCommandsOfCurrentDryContact.CellDoubleClick += new DataGridViewCellEventHandler(dgvCommandsOfCurrentDryContact_CellDoubleClick);

            // The motor box sends its state on every click; it has no separate Save button.
            chkMotor_1_2.Click += new EventHandler(chkMotor_1_2_Click);
        }

        # region Common

            #region Common Variable

            /// <summary>
            /// Set for the whole of ReadScene, so rows, cells and combo indexes filled by replies
            /// do not mark scenes as modified or rewrite row tags.
            /// </summary>
            private bool isRead = false;
            /// <summary>
            /// Edit mode of the scene grid: empty, "Scene Remark" or "Scene Running Time".
            /// CellClick and btnSave_Scene_Modification_Click compare against these exact strings,
            /// so changing a string here means changing it in every place that uses it.
            /// </summary>
            private string modify = string.Empty;
            /// <summary>
            /// One picker shared by every running-time cell. CellClick moves it over the clicked
            /// cell and makes the grid its parent, and CellLeave hides it.
            /// </summary>
            private DateTimePicker date = new DateTimePicker();
            /// <summary>
            /// Row whose running time or relay states were sent most recently. The reply in case 9
            /// updates this row only, using the two saved bytes below.
            /// </summary>
            private DataGridViewRow dgvr_Saved = null;
            /// <summary>
            /// High and low bytes of the last running time sent, where the time in seconds is high
            /// * 256 + low. They are copied into the row tag only when case 9 reports success.
            /// </summary>
            private byte running_High_Saved = 0;
            private byte running_Low_Saved = 0;
            /// <summary>
            /// Per-row scene data kept in DataGridViewRow.Tag. Because SceneInfo is a struct,
            /// reading the tag unboxes a copy, so every handler that changes remark or running time
            /// writes the struct back to Tag. onoffStatus is an array, so writes to its elements
            /// reach the stored copy directly.
            /// </summary>
            public struct SceneInfo
            {
                public byte sceneNO;
                public string remark;
                public byte runningTime_High;
                public byte runningTime_Low;
                /// <summary>
                /// Three relay states, one per relay, each kept as 0 (off) or 100 (on). A combo
                /// index times 100 gives the stored byte.
                /// </summary>
                public byte[] onoffStatus;
            }
            /// <summary>
            /// Scratch value reused by many handlers. It carries nothing between events, because
            /// each handler first reloads it from a row tag or creates a new one.
            /// </summary>
            private SceneInfo sceneInfo;

            /// <summary>
            /// Next NO. value that GetDryContactType gives to dry-contact rows. ReadDryContactType
            /// resets it to 1 before each type read.
            /// </summary>
            private int row = 0;
            /// <summary>
            /// True while ReadDryContactType runs, so clicks on the contact grid or on Confirm do
            /// not start command reads in the middle of the scan.
            /// </summary>
            private bool isScan = false;

            #endregion

            #region Common

            /// <summary>
            /// Keeps the selected scene's tag in step with the first relay combo: index 0 stores 0
            /// and index 1 stores 100. Nothing happens during ReadScene or when no row is current.
            /// </summary>
            private void cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (!isRead)
                {
                    if (dgvScene.CurrentRow != null)
                    {
                        sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                        // Example: choosing ON (index 1) stores 1 * 100 = 100 in onoffStatus[0].
                        sceneInfo.onoffStatus[0] = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);
                        // Writes the struct back, so the tag holds the same values the next
                        // handler unboxes.
                        dgvScene.CurrentRow.Tag = sceneInfo;
                    }
                }
            }

            /// <summary>
            /// Same as the first relay handler, but for onoffStatus[1].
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
            /// Same as the first relay handler, but for onoffStatus[2].
            /// </summary>
            private void cboScene_Relay_ONOFFStatus_3_SelectedIndexChanged(object sender, EventArgs e)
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

            /// <summary>
            /// Hides the shared picker whenever any grid cell loses focus. Only CellClick in
            /// running-time mode shows it again.
            /// </summary>
            private void dgvScene_CellLeave(object sender, DataGridViewCellEventArgs e)
            {
                date.Visible = false;
            }

            /// <summary>
            /// Acts only in running-time edit mode, and only on column 2, the running-time column,
            /// of a data row. Header clicks have RowIndex -1 and are ignored. In any other mode the
            /// click only computes the rectangle.
            /// </summary>
            private void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e)
            {
                // Rectangle of the clicked cell, used to lay the picker exactly over it.
                Rectangle r = dgvScene.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

                switch (modify)
                {
                    case "Scene Running Time":
                        if (e.ColumnIndex == 2 && e.RowIndex != -1)
                        {
                            // The picker sits one pixel below the cell's top edge, lined up with
                            // its left edge, and takes the cell's height and width.
                            date.Top = r.Top + 1;
                            date.Left = r.Left;
                            date.Height = r.Height;
                            date.Width = r.Width;
                            // Making the grid the parent lets the rectangle from
                            // GetCellDisplayRectangle be used as is, since that rectangle is
                            // relative to the grid.
                            date.Parent = dgvScene;
                            // The custom "mm:ss" format with up-down buttons shows only minutes
                            // and seconds, and date_ValueChanged reads back only those two fields.
                            date.Format = DateTimePickerFormat.Custom;
                            date.CustomFormat = "mm:ss";
                            date.ShowUpDown = true;
                            date.Visible = true;
                            // The "00:" prefix makes the cell's mm:ss text parse with zero hours,
                            // so "05:30" becomes 00:05:30. The up-down picker then limits input to
                            // the range 00:00 to 59:59.
                            // An empty cell, or one past 59:59, starts the picker at 00:00.
                            DateTime parsedTime;
                            date.Value = DateTime.TryParse("00:" + Convert.ToString(dgvScene.CurrentCell.Value), out parsedTime) ? parsedTime : DateTime.Today;
                            date.ValueChanged += new EventHandler(date_ValueChanged);
                            // Calling the handler once writes the picker's starting value into the
                            // cell right away, in two-digit mm:ss form.
                            date_ValueChanged(null, null);
                        }
                        break;
                }

            }

            /// <summary>
            /// Formats the picker's minutes and seconds as two-digit mm:ss and drops the hour, so
            /// 00:07:05 becomes "07:05". A changed cell value raises CellValueChanged, which flags
            /// the row for saving.
            /// </summary>
            private void date_ValueChanged(object sender, EventArgs e)
            {
                dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value = date.Value.Minute.ToString("00") + ":" + date.Value.Second.ToString("00");
            }

            /// <summary>
            /// Marks a row as edited when its remark (column 1) or running time (column 2) changes
            /// outside a read. The status image becomes picModify and the hidden status value
            /// becomes 1. btnSave_Scene_Modification_Click sends only rows whose status value is
            /// above 0.
            /// </summary>
            private void dgvScene_CellValueChanged(object sender, DataGridViewCellEventArgs e)
            {
                if (!isRead)
                {
                    if (e.RowIndex != -1 && (e.ColumnIndex == 1 || e.ColumnIndex == 2))
                    {
                        dgvScene.Rows[e.RowIndex].Cells["colScene_Status"].Value = picModify.Image;
                        // Stored as an int. The save loop unboxes it with (int), so this writer
                        // and every other one must keep storing an int.
                        dgvScene.Rows[e.RowIndex].Cells["colScene_StatusValue"].Value = 1;
                    }
                }
            }

            /// <summary>
            /// Leaves edit mode and throws away unsaved edits. Every row's remark and running time
            /// is rebuilt from its tag, which holds the values last read from or confirmed by the
            /// device.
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

                    // Restoring these cells raises CellValueChanged and flags the row again. That
                    // is why the status image and value are reset after them, not before.
                    dgvr.Cells["colScene_Remark"].Value = sceneInfo.remark;
                    // Example: high 1 and low 44 give 300 seconds, shown as "05:00". Minutes are
                    // not capped at 59 here, so 3600 seconds shows as "60:00".
                    dgvr.Cells["colScene_RunningTime"].Value = ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) / 60).ToString("00") + ":" + ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) % 60).ToString("00");

                    dgvr.Cells["colScene_Status"].Value = picNormal.Image;
                    dgvr.Cells["colScene_StatusValue"].Value = 0;
                }

                // Resets the three relay combos from the tag. A stored 100 divided by 100 gives
                // index 1 (ON), and a stored 0 gives index 0 (OFF).
                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    cboScene_Relay_ONOFFStatus_1.SelectedIndex = sceneInfo.onoffStatus[0] / 100;
                    cboScene_Relay_ONOFFStatus_2.SelectedIndex = sceneInfo.onoffStatus[1] / 100;
                    cboScene_Relay_ONOFFStatus_3.SelectedIndex = sceneInfo.onoffStatus[2] / 100;
                }
            }

            /// <summary>
            /// Sends every flagged row for the current edit mode, then restores the normal button
            /// layout. With no edit mode set, the method returns before touching the cursor or
            /// buttons. Each send is followed by Function.Delay, and the replies update the rows in
            /// _OnDataArrival.
            /// </summary>
            private void btnSave_Scene_Modification_Click(object sender, EventArgs e)
            {
                // Fixed value 1 placed in the first payload byte of both save requests.
                // ReadScene_Remark and ReadScene_RunningTime send the same first byte.
                byte sceneNO = 1;
                byte no = 0;

                switch (modify)
                {
                    case "Scene Remark":
                        this.Cursor = Cursors.WaitCursor;
                        foreach (DataGridViewRow dgvr in dgvScene.Rows)
                        {
                            // Unboxing with (byte) works because the 0xF025 case stores the scene
                            // number as the reply's byte value itself.
                            no = (byte)dgvr.Cells["colScene_NO"].Value;
                            // Rows with status value 1 (edited) and 2 (failed save) are both sent;
                            // rows with 0 are skipped.
                            if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                            {
                                string remark = dgvr.Cells["colScene_Remark"].Value.ToString().Trim();

                                Variable.udpPackage.subnetID = Variable.subnetID;
                                Variable.udpPackage.deviceID = Variable.deviceID;
                                Variable.udpPackage.operateCode = 0xF026;
                                // The remark payload is 22 bytes: the fixed 1, the scene number,
                                // then 20 bytes of text padded with spaces (0x20). The grid column
                                // limits input to 20 characters, which matches that space.
                                Variable.udpPackage.addtional = new byte[22];
                                Variable.udpPackage.addtional[0] = sceneNO;
                                Variable.udpPackage.addtional[1] = no;
                                for (int i = 2; i < 22; i++)
                                {
                                    Variable.udpPackage.addtional[i] = 0x20;
                                }
                                // Encoding.ASCII gives one byte per character and turns any
                                // non-ASCII character into '?', so the copied length equals the
                                // length of the trimmed text.
                                byte[] byteRemark = Encoding.ASCII.GetBytes(remark.Trim());
                                Array.Copy(byteRemark, 0, Variable.udpPackage.addtional, 2, byteRemark.Length);
                                // Flags are not cleared here. The 0xF027 reply finds the row by
                                // scene number and resets its status and the remark in its tag.
                                Variable.udpSocket.Send();
                                Function.Delay(200);
                            }
                        }
                        break;

                    case "Scene Running Time":
                        // Clearing the mode first stops CellClick from opening the picker again
                        // while the rows are sent.
                        modify = string.Empty;

                        this.Cursor = Cursors.WaitCursor;
                        // Reset before the loop. Case 9 ignores replies while this is null.
                        dgvr_Saved = null;
                        foreach (DataGridViewRow dgvr in dgvScene.Rows)
                        {
                            if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                            {
                                dgvr.Selected = false;
                                dgvr.Selected = true;
                                // Each flagged row overwrites dgvr_Saved and the saved bytes, so
                                // when the loop ends they describe the last row sent.
                                dgvr_Saved = dgvr;

                                sceneInfo = (SceneInfo)dgvr.Tag;
                                no = sceneInfo.sceneNO;
                                // The relay states come from the tag, not from the combos, so each
                                // row is sent with its own stored states.
                                byte onoffStatus1 = sceneInfo.onoffStatus[0];
                                byte onoffStatus2 = sceneInfo.onoffStatus[1];
                                byte onoffStatus3 = sceneInfo.onoffStatus[2];

                                // A null cell is sent as 00:00.
                                string running = dgvr.Cells["colScene_RunningTime"].Value == null ? "00:00" : dgvr.Cells["colScene_RunningTime"].Value.ToString();

                                string[] runningSplit = running.Split(':');
                                // The cell text is mm:ss. Example: "05:30" gives 5 * 60 + 30 = 330
                                // seconds.
                                int runningAll = int.Parse(runningSplit[0]) * 60 + int.Parse(runningSplit[1]);

                                // Split into two bytes: 330 / 256 = 1 for the high byte and 330 %
                                // 256 = 74 for the low byte. This is the same layout the case 1
                                // reply uses.
                                byte running_High = (byte)(runningAll / 256);
                                byte running_Low = (byte)(runningAll % 256);

                                running_High_Saved = running_High;
                                running_Low_Saved = running_Low;

                                Variable.udpPackage.subnetID = Variable.subnetID;
                                Variable.udpPackage.deviceID = Variable.deviceID;
                                Variable.udpPackage.operateCode = 0x0008;
                                // Seven payload bytes: the fixed 1, the scene number, running time
                                // high and low, then the three relay states as 0 or 100.
                                Variable.udpPackage.addtional = new byte[7];
                                Variable.udpPackage.addtional[0] = sceneNO;
                                Variable.udpPackage.addtional[1] = no;
                                Variable.udpPackage.addtional[2] = running_High;
                                Variable.udpPackage.addtional[3] = running_Low;
                                Variable.udpPackage.addtional[4] = onoffStatus1;
                                Variable.udpPackage.addtional[5] = onoffStatus2;
                                Variable.udpPackage.addtional[6] = onoffStatus3;
                                Variable.udpSocket.Send();
                                Function.Delay(300);
                            }
                        }
                        break;

                    default:
                        return;
                }

                // Reached only from the two edit modes. It shows the buttons that btnModify_* hid
                // and makes the remark column read-only again.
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
            /// Enters running-time edit mode. It disables the remark button and replaces this
            /// button with Save and Cancel, placing Save at this button's left edge and Cancel 6
            /// pixels to Save's right. The column stays read-only, so cells change only through the
            /// picker that CellClick opens.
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
            /// Enters remark edit mode and makes the remark column editable. Typed changes reach
            /// CellValueChanged, which flags the row.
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

            /// <summary>
            /// Shared by the three relay Save buttons on the scene tab. It sends the current
            /// scene's running time and all three relay states from the combos in one 0x0008
            /// request, with the same layout btnSave_Scene_Modification_Click uses. It remembers
            /// the row and time bytes so the case 9 reply can confirm them.
            /// </summary>
            private void btnSave_Scene_Intensity_ONOFFStatus_Click(object sender, EventArgs e)
            {
                if (dgvScene.CurrentRow != null)
                {
                    dgvr_Saved = dgvScene.CurrentRow;
                    byte sceneNO = 1;
                    // Scene number unboxed as a byte, as the 0xF025 reply stores it.
                    byte no = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                    // Combo index times 100: OFF sends 0 and ON sends 100.
                    byte onoffStatus1 = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);
                    byte onoffStatus2 = (byte)(cboScene_Relay_ONOFFStatus_2.SelectedIndex * 100);
                    byte onoffStatus3 = (byte)(cboScene_Relay_ONOFFStatus_3.SelectedIndex * 100);

                    // An empty or null cell is sent as 00:00; the 0xF025 reply leaves the cell
                    // empty until the running time arrives.
                    string running = string.IsNullOrEmpty(Convert.ToString(dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value)) ? "00:00" : dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value.ToString();

                    string[] runningSplit = running.Split(':');
                    int runningAll = int.Parse(runningSplit[0]) * 60 + int.Parse(runningSplit[1]);

                    byte running_High = (byte)(runningAll / 256);
                    byte running_Low = (byte)(runningAll % 256);

                    running_High_Saved = running_High;
                    running_Low_Saved = running_Low;

                    this.Cursor = Cursors.WaitCursor;
                    Variable.udpPackage.subnetID = Variable.subnetID;
                    Variable.udpPackage.deviceID = Variable.deviceID;
                    Variable.udpPackage.operateCode = 0x0008;
                    Variable.udpPackage.addtional = new byte[7];
                    Variable.udpPackage.addtional[0] = sceneNO;
                    Variable.udpPackage.addtional[1] = no;
                    Variable.udpPackage.addtional[2] = running_High;
                    Variable.udpPackage.addtional[3] = running_Low;
                    Variable.udpPackage.addtional[4] = onoffStatus1;
                    Variable.udpPackage.addtional[5] = onoffStatus2;
                    Variable.udpPackage.addtional[6] = onoffStatus3;
                    Variable.udpSocket.Send();
                    this.Cursor = Cursors.Default;
                }
            }

            /// <summary>
            /// Saves the power-on scene choice. Index 0 sends 0xFF in a 0xF053 request. Any other
            /// index sends 0x01, and for index 1 a 0xF057 request carrying the scene number
            /// follows. The number is checked before anything is sent.
            /// </summary>
            private void btnSave_Scene_Resume_Click(object sender, EventArgs e)
            {
                byte resumeSceneNO = 0;
                // The check applies only to the specify-scene option. For example, "300" or "N/A"
                // fails byte.TryParse and stops the save with a message.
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
                    // 0xFF is the same value the 0xF052 reply maps back to index 0.
                    Variable.udpPackage.addtional[0] = 0xFF;
                }
                else
                {
                    Variable.udpPackage.addtional[0] = 0x01;
                }
                Variable.udpSocket.Send();
                Function.Delay(200);

                // The 0xF054 reply shows its message only for index 0. In this two-step case the
                // user therefore sees one message, the one from the 0xF058 reply.
                if (cboScene_Resume.SelectedIndex == 1)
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
            /// Index 0 shows N/A in a read-only box with the Info back colour. Any other index
            /// makes the box editable and reads the stored scene number with 0xF055, which the
            /// 0xF056 case writes into the box. This handler also runs when the 0xF052 reply sets
            /// the index.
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
            /// Reads the scene range chosen in the From and To boxes.
            /// </summary>
            private void btnRead_Scene_Click(object sender, EventArgs e)
            {
                ReadScene();
            }

            /// <summary>
            /// Loads the relay panel for the current scene. Scene 0 disables all three relay combos
            /// and Save buttons, and any other scene enables them. Each combo shows OFF for a
            /// stored 0 and ON for anything else. The Items.Count checks skip combos that are still
            /// empty because Load has not filled them yet.
            /// </summary>
            private void dgvScene_SelectionChanged(object sender, EventArgs e)
            {
                if (!isRead)
                {
                    byte no = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                    if (no == 0)
                    {
                        cboScene_Relay_ONOFFStatus_1.Enabled = false;
                        btnSave_Scene_Relay_ONOFFStatus_1.Enabled = false;
                        cboScene_Relay_ONOFFStatus_2.Enabled = false;
                        btnSave_Scene_Relay_ONOFFStatus_2.Enabled = false;
                        cboScene_Relay_ONOFFStatus_3.Enabled = false;
                        btnSave_Scene_Relay_ONOFFStatus_3.Enabled = false;
                    }
                    else
                    {
                        cboScene_Relay_ONOFFStatus_1.Enabled = true;
                        btnSave_Scene_Relay_ONOFFStatus_1.Enabled = true;
                        cboScene_Relay_ONOFFStatus_2.Enabled = true;
                        btnSave_Scene_Relay_ONOFFStatus_2.Enabled = true;
                        cboScene_Relay_ONOFFStatus_3.Enabled = true;
                        btnSave_Scene_Relay_ONOFFStatus_3.Enabled = true;
                    }

                    if (dgvScene.CurrentRow != null)
                    {
                        sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;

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
            /// Sets the socket's device type and runs the base form setup, then fills the combo
            /// boxes. Reply handlers check Items.Count so they do nothing before these items exist.
            /// </summary>
            private void frmTrailClick_3R_Load(object sender, EventArgs e)
            {
                Variable.udpSocket.deviceType = 2003;
                BaseInit();
                InitDeviceList();

                // Code elsewhere depends on this order: btnSave_Scene_Resume_Click and the 0xF052
                // reply treat index 0 as the first item and index 1 as the second.
                cboScene_Resume.Items.Add("Resume the same scene as before power off");
                cboScene_Resume.Items.Add("Specify Scene NO.");

                // OFF comes before ON, so a combo index equals the relay state divided by 100.
                cboScene_Relay_ONOFFStatus_1.Items.Add("OFF");
                cboScene_Relay_ONOFFStatus_1.Items.Add("ON");
                cboScene_Relay_ONOFFStatus_2.Items.Add("OFF");
                cboScene_Relay_ONOFFStatus_2.Items.Add("ON");
                cboScene_Relay_ONOFFStatus_3.Items.Add("OFF");
                cboScene_Relay_ONOFFStatus_3.Items.Add("ON");
            }

            /// <summary>
            /// Single receiver for every reply. The base class handles it first, then the operate
            /// code decides which controls or row tags to update. Unlisted codes are ignored. The
            /// save replies that check a status treat 0xF8 in the first byte as success.
            /// </summary>
            protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
            {
                base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);

                string remark = string.Empty;
                string delay = string.Empty;

                switch (operateCode)
                {
                    #region Common Commands

                    #region Common Response

                    case 0xF00F: //Read relay remark
                        remark = string.Empty;
                        // Remark text starts at byte 1, after the relay number. Each 0xFF byte is
                        // dropped, the rest are decoded one ASCII byte at a time, and the space
                        // padding is trimmed.
                        for (int i = 1; i < lenOfAddtional; i++)
                        {
                            if (addtional[i] != 0xff)
                            {
                                remark += Encoding.ASCII.GetString(addtional, i, 1);
                            }
                        }
                        remark = remark.Trim();

                        // Relay numbers 1 to 3 fill both the channel tab box and the read-only box
                        // on the scene tab. Other numbers are ignored.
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

                    case 0xF011: //Save Relay Remark
                        // No status byte is checked for this reply.
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case 0xF04E: //Read relay switching on delay
                        // Delays are stored in tenths of a second, so a byte of 15 shows as 1.5.
                        // This matches the times-ten scaling in btnSave_SwitchingOn_Click.
                        nudSwitchingOn_1.Value = (decimal)(addtional[0] / 10.0);
                        nudSwitchingOn_2.Value = (decimal)(addtional[1] / 10.0);
                        nudSwitchingOn_3.Value = (decimal)(addtional[2] / 10.0);
                        break;

                    case 0xF040: //Read relay protection delay
                        // Protection delays are whole numbers and go into the boxes unchanged.
                        nudProtection_1.Value = addtional[0];
                        nudProtection_2.Value = addtional[1];
                        nudProtection_3.Value = addtional[2];
                        break;

                    case 0xF050: //Save relay switching on delay
                        // A message appears only when the first byte is 0xF8; any other value
                        // shows nothing.
                        if (addtional[0] == 0xF8)
                        {
                            MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;

                    case 0xF042: //Save relay protection delay
                        if (addtional[0] == 0xF8)
                        {
                            MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;

                    case 1: //Read Scene Running Time
                        // Finds the row whose scene number equals byte 1; the (byte) cast matches
                        // the byte stored by 0xF025. Bytes 2 and 3 hold the running time in
                        // seconds, and bytes 4 to 6 the relay states.
                        foreach (DataGridViewRow dgvr in dgvScene.Rows)
                        {
                            if ((byte)dgvr.Cells["colScene_NO"].Value == addtional[1])
                            {
                                // When this runs during ReadScene, isRead keeps the cell write
                                // from flagging the row as edited.
                                dgvr.Cells["colScene_RunningTime"].Value = ((addtional[2] * 256 + addtional[3]) / 60).ToString("00") + ":" + ((addtional[2] * 256 + addtional[3]) % 60).ToString("00");
                                if (cboScene_Relay_ONOFFStatus_1.Items.Count > 0)
                                {
                                    cboScene_Relay_ONOFFStatus_1.SelectedIndex = addtional[5] == 0 ? 0 : 1;
                                }

                                sceneInfo = (SceneInfo)dgvr.Tag;
                                sceneInfo.runningTime_High = addtional[2];
                                sceneInfo.runningTime_Low = addtional[3];
                                // Any nonzero relay byte is stored as 100, the ON value the combos
                                // use.
                                sceneInfo.onoffStatus[0] = (byte)(addtional[4] == 0 ? 0 : 100);
                                sceneInfo.onoffStatus[1] = (byte)(addtional[5] == 0 ? 0 : 100);
                                sceneInfo.onoffStatus[2] = (byte)(addtional[6] == 0 ? 0 : 100);
                                dgvr.Tag = sceneInfo;
                                // Only the first row with that scene number is updated.
                                break;
                            }
                        }
                        break;

                    case 9: //Save Scene Running Time
                        // Applies only to the row remembered by the last running-time or
                        // relay-state save. Replies that arrive with no saved row are dropped.
                        if (dgvr_Saved != null)
                        {
                            if (addtional[0] == 0xF8)
                            {
                                sceneInfo = (SceneInfo)dgvr_Saved.Tag;
                                // On success, the sent bytes become the row's confirmed time, so a
                                // later Cancel shows them. On failure the row gets status 2, and
                                // the next Save sends it again.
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

                    #endregion

                    #region Scene

                    case 0xF025: //Read Scene Remark
                        remark = string.Empty;
                        // Scene remark text starts at byte 2, after the fixed first byte and the
                        // scene number.
                        for (int i = 2; i < lenOfAddtional; i++)
                        {
                            if (addtional[i] != 0xff)
                            {
                                remark += Encoding.ASCII.GetString(addtional, i, 1);
                            }
                        }
                        remark = remark.Trim();

                        // Each reply appends one row, so rows appear in the order replies arrive.
                        // The running time stays empty until the case 1 reply for the same scene
                        // number fills it.
                        dgvScene.Rows.Add(1);

                        dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_NO"].Value = addtional[1];
                        dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Remark"].Value = remark;
                        dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_RunningTime"].Value = "";

                        dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Status"].Value = picNormal.Image;
                        dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_StatusValue"].Value = 0;

                        // New tag with a three-byte state array. It starts with zero running time
                        // and all relays off, until the running-time reply arrives.
                        sceneInfo = new SceneInfo();
                        sceneInfo.onoffStatus = new byte[3];
                        sceneInfo.sceneNO = addtional[1];
                        sceneInfo.remark = remark;
                        sceneInfo.runningTime_High = 0;
                        sceneInfo.runningTime_Low = 0;
                        sceneInfo.onoffStatus[0] = 0;
                        sceneInfo.onoffStatus[1] = 0;
                        sceneInfo.onoffStatus[2] = 0;
                        dgvScene.Rows[dgvScene.Rows.Count - 1].Tag = sceneInfo;

                        // Selecting the new row raises SelectionChanged; during ReadScene, isRead
                        // makes that handler skip its work.
                        dgvScene.Rows[dgvScene.Rows.Count - 1].Selected = true;
                        break;

                    case 0xF027: //Save Scene Remark
                        foreach (DataGridViewRow dgvr in dgvScene.Rows)
                        {
                            if ((byte)dgvr.Cells["colScene_NO"].Value == addtional[1])
                            {
                                sceneInfo = (SceneInfo)dgvr.Tag;
                                // Copies the saved cell text into the tag, so Cancel no longer
                                // reverts it. The stored text is the cell's untrimmed text, while
                                // the sent remark was trimmed.
                                sceneInfo.remark = dgvr.Cells["colScene_Remark"].Value.ToString();
                                dgvr.Cells["colScene_Status"].Value = picNormal.Image;
                                dgvr.Cells["colScene_StatusValue"].Value = 0;

                                dgvr.Tag = sceneInfo;
                                break;
                            }
                        }
                        break;

                    case 0xF052: //Read scene resume when power on
                        // 255 selects index 0, and any other value selects index 1. Setting index
                        // 1 raises SelectedIndexChanged, which then asks for the scene number.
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

                    case 0xF054: //Save Scene Resume When Power On
                        if (addtional[0] == 0xF8)
                        {
                            if (cboScene_Resume.SelectedIndex == 0)
                            {
                                MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;

                    case 0xF056: //Read Scene NO. Resume When Power On
                        // Shows the stored scene number as a value from 0 to 255.
                        txtSceneNO.Text = addtional[0].ToString();
                        break;

                    case 0xF058: //Save Scene NO. Resume When Power On
                        if (addtional[0] == 0xF8)
                        {
                            MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;

                    #endregion

                    #endregion

                    #region Dry Contact

                    #region Dry Contact Response

                    case 297: //Read enable dry contact status
                        // Each of the first four bytes enables its contact only when it equals
                        // exactly 1.
                        chkEnableDryContact1.Checked = addtional[0] == 1 ? true : false;
                        chkEnableDryContact2.Checked = addtional[1] == 1 ? true : false;
                        chkEnableDryContact3.Checked = addtional[2] == 1 ? true : false;
                        chkEnableDryContact4.Checked = addtional[3] == 1 ? true : false;
                        break;

                    case 299: //Save enable dry contact status
                        if (addtional[0] == 0xF8)
                        {
                            MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;

                    // After a first byte of 0xF8, every byte in the array that is not 0xF8 goes to
                    // GetDryContactType, which appends rows in byte order and numbers them from
                    // row. Example: bytes F8 00 03 give NO. 1 twice (an ON row and an OFF row) and
                    // NO. 2 once.
                    case 53766: //Read dry contact type
                        if (addtional[0] == 0xF8)
                        {
                            foreach (byte value in addtional)
                            {
                                if (!(value == 0xF8))
                                {
                                    GetDryContactType(value);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Read Type failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;

                    case 53809: //Read dry contact mode
                        if (addtional[0] == 0xF8)
                        {
                            // Byte i holds the mode of contact NO. i. Type-0 contacts have two
                            // rows, and both get the same mode. Type-0 rows always show N/A; other
                            // rows show On/Off Mode for 0 and Dimming Mode for anything else.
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
                                        else
                                        {
                                            if (addtional[i] == 0)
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
                            MessageBox.Show("Read Mode failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;

                    case 53777: //Read Dry Contact Remark
                        if (addtional[0] == 0xF8)
                        {
                            remark = string.Empty;
                            // Remark text starts at byte 3, after the status byte, the zero-based
                            // contact number and the on/off flag.
                            for (int i = 3; i < lenOfAddtional; i++)
                            {
                                if (addtional[i] != 0xff)
                                {
                                    remark += Encoding.ASCII.GetString(addtional, i, 1);
                                }
                            }
                            remark = remark.Trim();
                            foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                            {
                                // Contact numbers in replies are zero-based and grid NO. values
                                // are one-based, hence the +1. The row must also match byte 2: OFF
                                // rows match 0, and every other status, including N/A, matches 1.
                                // Example: bytes 0 and 1 select the ON row of NO. 1.
                                if (byte.Parse(dgvr.Cells["colNO"].Value.ToString()) == addtional[1] + 1)
                                {
                                    if (((dgvr.Cells["colStatus"].Value.ToString() == "OFF") ? 0 : 1) == addtional[2])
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

                    case 53785: //Read Dry Contact Delay
                        if (addtional[0] == 0xF8)
                        {
                            // Seconds from bytes 3 and 4, shown as m:s without padding. For
                            // example, 75 gives "1:15" and 5 gives "0:5".
                            delay = ((addtional[3] * 256 + addtional[4]) / 60).ToString() + ":" + ((addtional[3] * 256 + addtional[4]) % 60).ToString();
                            // A type-0 row gets the delay only when its NO. and ON/OFF flag both
                            // match. Every row that is not type 0 is set to N/A on each reply.
                            foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                            {
                                if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0)
                                {
                                    if (int.Parse(dgvr.Cells["colNO"].Value.ToString()) == addtional[1] + 1)
                                    {
                                        if (((dgvr.Cells["colStatus"].Value.ToString() == "ON") ? 1 : 0) == addtional[2])
                                        {
                                            dgvr.Cells["colDelay"].Value = delay;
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

                    case 53789: //Read commands of current dry contact
                        if (addtional[0] == 0xF8)
                        {
                            string type = string.Empty;
                            string parameter1 = string.Empty;
                            string parameter2 = string.Empty;
                            string parameter3 = string.Empty;

                            // Byte 3 is the zero-based command number, byte 4 the type, bytes 5
                            // and 6 the subnet and device, and bytes 7 to 10 the parameters.
                            // GetAddtionalDescription turns them into display text.
                            GetAddtionalDescription(addtional[4], addtional[7], addtional[8], addtional[9], addtional[10], out type, out parameter1, out parameter2, out parameter3);

                            dgvCommandsOfCurrentDryContact.Rows.Add(1);

                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_NO"].Value = (addtional[3] + 1).ToString();
                            // 0xFF is shown as 0 for subnet and device, and as 3 for the type ID,
                            // the same mapping GetAddtionalDescription applies to the type.
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_SubnetID"].Value = (addtional[5] == 0xFF ? 0 : addtional[5]).ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_DeviceID"].Value = (addtional[6] == 0xFF ? 0 : addtional[6]).ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_TypeID"].Value = (addtional[4] == 0xFF ? 3 : addtional[4]).ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Type"].Value = type;
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1ID"].Value = addtional[7].ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1"].Value = parameter1;
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2ID"].Value = addtional[8].ToString();
                            dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2"].Value = parameter2;
                            // Raw parameter bytes are kept in hidden columns next to their display
                            // text.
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

                    #endregion

                    #region Motor

                    #region Motor Response

                    case 56358:
                        if (addtional[0] == 0xF8)
                        {
                            MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                    // A byte 0 of 0 unchecks the motor box, and any other value checks it. Byte 1
                    // is the time; values above 180 are replaced by 10 before being shown.
                    case 56356:
                        if (addtional[0] == 0x00)
                        {

                            chkMotor_1_2.CheckState = CheckState.Unchecked;
                        }
                        else
                        {
                            chkMotor_1_2.CheckState = CheckState.Checked;
                        }
                        if (addtional[1] > 180)
                        {
                            addtional[1] = 10;
                        }
                        nudMotor_1_2.Value = (decimal)addtional[1];
                        break;

                    #endregion

                    #endregion

                }
            }

            /// <summary>
            /// Resizes the form to fit the chosen tab and lets the base class do its part. Then,
            /// only when subnet and device are both nonzero, it starts that tab's reads. Scene and
            /// dry-contact data are read in full only while their grids are empty, while the
            /// channel and motor tabs are reread on every visit.
            /// </summary>
            protected override void tbcDevice_SelectedIndexChanged(object sender, EventArgs e)
            {
                // Sizes are fixed per tab name; a tab with a name not listed here keeps the
                // current size.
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

                    case "tpMotor":
                        ChangeFormSize(new Size(383, 112));
                        break;
                }

                base.tbcDevice_SelectedIndexChanged(sender, e);

                // Reads wait until subnet and device are both nonzero, so a tab opened before a
                // device is chosen is only resized.
                if (Variable.subnetID != 0 && Variable.deviceID != 0)
                {
                    switch (tbcDevice.SelectedTab.Name)
                    {
                        case "tpChannel":
                            ReadAll_Relay();
                            break;

                        case "tpScene":
                            // Scenes are read only while the grid is empty. Later refreshes go
                            // through the Read button.
                            if (dgvScene.Rows.Count == 0)
                            {
                                ReadAll_Scene();
                            }
                            break;
                        case "tpDryContact":
                            // The enable flags are reread on every visit, even when the grid
                            // already holds data.
                            ReadDryContactStatus();
                            // The full dry-contact read runs only while the information grid is
                            // empty. After that, the context menu refreshes it.
                            if (dgvDryContactInformation.Rows.Count == 0)
                            {
                                ReadAll();
                            }
                            break;

                        case "tpMotor":
                            ReadMotor();
                            break;
                    }
                }
            }

            #endregion

        #endregion

        #region Channel
        #region Common

            /// <summary>
            /// Sets the three boxes to 0 first, so they stay at 0 if no 0xF04E reply updates them.
            /// Then it requests all three switching-on delays at once, with an empty payload.
            /// </summary>
            private void ReadSwitchingOn()
            {
                this.Cursor = Cursors.WaitCursor;
                nudSwitchingOn_1.Value = 0;
                nudSwitchingOn_2.Value = 0;
                nudSwitchingOn_3.Value = 0;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xF04D;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(200);
                this.Cursor = Cursors.Default;
            }

            private void ReadProtection()
            {
                this.Cursor = Cursors.WaitCursor;
                nudProtection_1.Value = 0;
                nudProtection_2.Value = 0;
                nudProtection_3.Value = 0;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xF03F;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(200);
                this.Cursor = Cursors.Default;
            }

            /// <summary>
            /// Clears the three channel remark boxes and asks for each relay's remark in turn. One
            /// payload array is reused, with its only byte set to relay number 1, 2 or 3 before
            /// each send. The 0xF00F case fills the boxes on both tabs from the replies; the scene
            /// tab boxes are not cleared here.
            /// </summary>
            private void ReadRemark_Relay()
            {
                this.Cursor = Cursors.WaitCursor;
                txtRemark_Relay_1.Text = "";
                txtRemark_Relay_2.Text = "";
                txtRemark_Relay_3.Text = "";

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xF00E;
                Variable.udpPackage.addtional = new byte[1];

                byte no = 1;
                for (no = 1; no <= 3; no++)
                {
                    Variable.udpPackage.addtional[0] = no;
                    Variable.udpSocket.Send();
                    Function.Delay(200);
                }
                this.Cursor = Cursors.Default;
            }

            /// <summary>
            /// Three reads in sequence. Each sets the wait cursor and restores it when done.
            /// </summary>
            private void ReadAll_Relay()
            {
                ReadSwitchingOn();
                ReadProtection();
                ReadRemark_Relay();
            }


        #endregion

        #region Relay

            #region Context Menu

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

            #endregion

            /// <summary>
            /// Shared by all three switching-on Save buttons, and always sends all three relays.
            /// Values are scaled by ten into one byte each, so 2.5 seconds becomes 25. The box
            /// maximum of 25.0 gives 250, which fits in a byte.
            /// </summary>
            private void btnSave_SwitchingOn_Click(object sender, EventArgs e)
            {
                this.Cursor = Cursors.WaitCursor;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xF04F;
                Variable.udpPackage.addtional = new byte[3];
                Variable.udpPackage.addtional[0] = (byte)(nudSwitchingOn_1.Value * 10);
                Variable.udpPackage.addtional[1] = (byte)(nudSwitchingOn_2.Value * 10);
                Variable.udpPackage.addtional[2] = (byte)(nudSwitchingOn_3.Value * 10);
                Variable.udpSocket.Send();
                Function.Delay(200);
                this.Cursor = Cursors.Default;
            }

            /// <summary>
            /// Shared by all three protection Save buttons. It sends all three values as whole
            /// bytes, up to the box maximum of 60.
            /// </summary>
            private void btnSave_Protection_Click(object sender, EventArgs e)
            {
                this.Cursor = Cursors.WaitCursor;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xF041;
                Variable.udpPackage.addtional = new byte[3];
                Variable.udpPackage.addtional[0] = (byte)nudProtection_1.Value;
                Variable.udpPackage.addtional[1] = (byte)nudProtection_2.Value;
                Variable.udpPackage.addtional[2] = (byte)nudProtection_3.Value;
                Variable.udpSocket.Send();
                Function.Delay(200);
                this.Cursor = Cursors.Default;
            }

            /// <summary>
            /// Remark payload for relay 1: byte 0 is the relay number and bytes 1 to 20 hold the
            /// space-padded text. The text box allows 20 characters, matching the 20 text bytes.
            /// Unlike the other saves, this one uses no wait cursor or delay; the 0xF011 reply
            /// shows the message.
            /// </summary>
            private void btnSave_Remark_Relay_1_Click(object sender, EventArgs e)
            {
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.addtional = new byte[21];
                // 0xF00E + 2 equals 0xF010.
                Variable.udpPackage.operateCode = 0xF00E + 2;

                Variable.udpPackage.addtional[0] = 1;
                int i = 1;
                for (; i < 21; i++)
                {
                    Variable.udpPackage.addtional[i] = 0x20;
                }
                byte[] byteRemark = Encoding.ASCII.GetBytes(txtRemark_Relay_1.Text.Trim());
                Array.Copy(byteRemark, 0, Variable.udpPackage.addtional, 1, byteRemark.Length);
                Variable.udpSocket.Send();
            }

            /// <summary>
            /// Same as the relay 1 remark save, with relay number 2.
            /// </summary>
            private void btnSave_Remark_Relay_2_Click(object sender, EventArgs e)
            {
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.addtional = new byte[21];
                Variable.udpPackage.operateCode = 0xF00E + 2;

                Variable.udpPackage.addtional[0] = 2;
                int i = 1;
                for (; i < 21; i++)
                {
                    Variable.udpPackage.addtional[i] = 0x20;
                }
                byte[] byteRemark = Encoding.ASCII.GetBytes(txtRemark_Relay_2.Text.Trim());
                Array.Copy(byteRemark, 0, Variable.udpPackage.addtional, 1, byteRemark.Length);
                Variable.udpSocket.Send();
            }

            /// <summary>
            /// Same as the relay 1 remark save, with relay number 3.
            /// </summary>
            private void btnSave_Remark_Relay_3_Click(object sender, EventArgs e)
            {
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.addtional = new byte[21];
                Variable.udpPackage.operateCode = 0xF00E + 2;

                Variable.udpPackage.addtional[0] = 3;
                int i = 1;
                for (; i < 21; i++)
                {
                    Variable.udpPackage.addtional[i] = 0x20;
                }
                byte[] byteRemark = Encoding.ASCII.GetBytes(txtRemark_Relay_3.Text.Trim());
                Array.Copy(byteRemark, 0, Variable.udpPackage.addtional, 1, byteRemark.Length);
                Variable.udpSocket.Send();
            }

        #endregion
        #endregion

        #region Scene

            #region Common

            /// <summary>
            /// Reads the resume setting, then the scene range, then the relay remarks. The remarks
            /// also fill the read-only remark boxes on the scene tab.
            /// </summary>
            private void ReadAll_Scene()
            {
                ReadScene_Resume();
                ReadScene();

                ReadRemark_Relay();
            }

            /// <summary>
            /// Rebuilds the scene grid for scenes nudSceneNO_From through nudSceneNO_To inclusive,
            /// asking for each scene's remark and then its running time. If From is above To, the
            /// loop does not run and the grid stays empty. Example: From 0 and To 3 sends eight
            /// requests, covering scenes 0 to 3.
            /// </summary>
            private void ReadScene()
            {
                // isRead stays set for the whole loop, so rows and values that replies add during
                // this time do not flag scenes or rewrite tags. It is cleared before the first row
                // is selected.
                isRead = true;
                dgvScene.Rows.Clear();
                // The byte counter cannot overflow, because both boxes have a maximum of 12.
                for (byte sceneNO = (byte)nudSceneNO_From.Value; sceneNO <= (byte)nudSceneNO_To.Value; sceneNO++)
                {
                    // The remark comes first, because case 1 can only update a row that the 0xF025
                    // case has already added.
                    ReadScene_Remark(sceneNO);
                    ReadScene_RunningTime(sceneNO);
                }
                isRead = false;

                if (dgvScene.Rows.Count > 0)
                {
                    // Deselecting and then reselecting row 0 raises SelectionChanged now that
                    // isRead is false, which loads the relay panel for the first scene.
                    dgvScene.Rows[0].Selected = false;
                    dgvScene.Rows[0].Selected = true;
                }
            }

            /// <summary>
            /// Remark request for one scene: the fixed byte 1, then the scene number, the same
            /// first two bytes the save requests use. The 0xF025 case, which adds grid rows, reads
            /// the scene number from that second byte.
            /// </summary>
            private void ReadScene_Remark(byte sceneNO)
            {
                this.Cursor = Cursors.WaitCursor;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xF024;
                Variable.udpPackage.addtional = new byte[2];
                Variable.udpPackage.addtional[0] = 1;
                Variable.udpPackage.addtional[1] = sceneNO;
                Variable.udpSocket.Send();
                Function.Delay(300);
                this.Cursor = Cursors.Default;
            }

            /// <summary>
            /// Running-time request for one scene, using operate code 0x0000 and the same payload
            /// as the remark request. Case 1 fills the matching row from the reply.
            /// </summary>
            private void ReadScene_RunningTime(byte sceneNO)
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
            /// Requests the power-on resume option with no payload. The 0xF052 case sets the combo
            /// from the reply.
            /// </summary>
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

            /// <summary>
            /// Requests the stored resume scene number. The 0xF056 case writes it into txtSceneNO.
            /// </summary>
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

            #endregion

        #endregion

        #region Dry Contact

            #region Common
            /// <summary>
            /// Appends grid rows for the next contact and returns the type text. Type 0 gets two
            /// rows with the same NO., one ON and one OFF, each with mode N/A and delay 0:0. Every
            /// other type gets one row with status and delay N/A and no mode yet. The shared row
            /// counter then goes up by one. Types not listed give an empty description.
            /// </summary>
            private string GetDryContactType(byte type)
            {
                string description = string.Empty;
                switch (type)
                {
                    case 0:
                        description = "Mechanical Switch";
                        break;

                    case 1:
                        description = "Single On";
                        break;

                    case 2:
                        description = "Single Off";
                        break;

                    case 3:
                        description = "Single On/Off";
                        break;

                    case 4:
                        description = "Combination On";
                        break;

                    case 5:
                        description = "Combination Off";
                        break;

                    case 6:
                        description = "Combination On/Off";
                        break;

                    case 0xFF:
                        description = "Invalid";
                        break;
                }

                // The ON row is added first, so it sits above the OFF row for the same contact.
                if (type == 0)
                {
                    dgvDryContactInformation.Rows.Add(2);

                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colNO"].Value = row;
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colType_Value"].Value = type;
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colType"].Value = description;
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colMode"].Value = "N/A";
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colStatus"].Value = "ON";
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colDelay"].Value = "0:0";

                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = description;
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colMode"].Value = "N/A";
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "OFF";
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "0:0";
                }
                else
                {
                    dgvDryContactInformation.Rows.Add(1);

                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = description;
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "N/A";
                    dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "N/A";
                }

                row++;

                return description;
            }

            /// <summary>
            /// Turns a command's raw type and parameter bytes into display text for the command
            /// grid. The type text comes from Function.GetKeyFunctionDesc. Each parameter starts as
            /// N/A and is replaced only by the branches that use it, so types and sub-options not
            /// listed keep N/A.
            /// </summary>
            private void GetAddtionalDescription(byte type_Byte, byte parameter1_Byte, byte parameter2_Byte, byte parameter3_High_Byte, byte parameter3_Low_Byte,
                out string type, out string parameter1, out string parameter2, out string parameter3)
            {
                // 0xFF is handled as type 3, which leaves all three parameters as N/A.
                if (type_Byte == 0xFF)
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

                    case 3:
                        break;

                    case 4:
                        parameter1 = parameter1_Byte.ToString() + "(Cannel No.)";
                        parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                        // Parameter 3 is seconds built from the high and low bytes, shown as m:s
                        // without padding. Example: high 0 and low 90 give "1:30".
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

                    case 9: //SMS Control
                        parameter1 = Function.GetKeyFunctionDesc("SMS Control", parameter1_Byte);
                        parameter2 = parameter2_Byte.ToString() + "(No.)";
                        break;

                    case 0x0A: //Panel Control
                        parameter1 = Function.GetKeyFunctionDesc("Panel Control", parameter1_Byte);
                        // For panel control, the meaning of parameter 2 depends on the panel
                        // function in parameter 1.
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
                                // Values from 0 to 30 are shown as Celsius unchanged; larger
                                // values are shown as value + 1 in Fahrenheit. For example, 30
                                // gives "30C" and 31 gives "32F".
                                if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                                {
                                    parameter2 = parameter2_Byte.ToString() + "C(Temperature)";
                                }
                                else
                                {
                                    parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)";
                                }
                                break;

                            case 0x05:
                                parameter2 = Function.GetKeyFunctionDesc("AC FAN Speed", parameter2_Byte) + "(FAN speed)";
                                break;

                            case 0x06:
                                parameter2 = Function.GetKeyFunctionDesc("AC Mode", parameter2_Byte) + "(Mode)";
                                break;

                            case 0x07:
                                if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                                {
                                    parameter2 = parameter2_Byte.ToString() + "C(Temperature)";
                                }
                                else
                                {
                                    parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)";
                                }
                                break;

                            case 0x08:
                                if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                                {
                                    parameter2 = parameter2_Byte.ToString() + "C(Temperature)";
                                }
                                else
                                {
                                    parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)";
                                }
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
                                // Validity uses only the low byte of parameter 3.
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
                                if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                                {
                                    parameter2 = parameter2_Byte.ToString() + "C(Temperature)";
                                }
                                else
                                {
                                    parameter2 = (parameter2_Byte + 1).ToString() + "F(Temperature)";
                                }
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

                    case 0x0D:
                        parameter1 = parameter1_Byte.ToString();
                        parameter2 = "N/A";
                        parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
                        break;

                    case 0x12:
                        parameter1 = Function.GetKeyFunctionDesc("Zone-Audio 2", parameter1_Byte);
                        // For this audio type, the meaning of parameter 2, and for some
                        // sub-options parameter 3, depends on parameter 1.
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
                                    case 0x01:
                                        break;

                                    case 0x02:
                                        break;

                                    case 0x03:
                                        // A 16-bit number built from the two parameter-3 bytes.
                                        // Example: high 1 and low 4 give 260.
                                        parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                                        break;

                                    case 0x04:
                                        break;

                                    case 0x05:
                                        break;

                                    case 0x06:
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
                                        // Here the high byte decides how parameter 3 is read; a
                                        // value of 3 turns the low byte into a percentage.
                                        switch (parameter3_High_Byte)
                                        {
                                            case 0x01:
                                                parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                                                break;

                                            case 0x02:
                                                parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                                                break;

                                            case 0x03:
                                                // The volume scale runs backwards: low byte 0 gives
                                                // 100%, 79 gives 0%, and 40 gives round(39 / 79 *
                                                // 100) = 49%.
                                                parameter3 = "VOL: " + Math.Round(((79 - parameter3_Low_Byte) * 1.0 / 79 * 100)).ToString() + "%";
                                                break;
                                        }
                                        break;
                                    case 0x02:
                                        parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_Low_Byte);
                                        break;

                                    case 0x03:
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
            /// Unchecks all four enable boxes and requests their states. No delay follows; the 297
            /// case sets the boxes when the reply is handled. Does nothing until a subnet and
            /// device are chosen.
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

            #endregion

            #region Tool Strip Menu

            private void btnSave_EnableDryContact_Click(object sender, EventArgs e)
            {
                WriteDryContactStatus();
            }

            /// <summary>
            /// Sends the four enable boxes as 1 or 0 in contact order. The 299 case reports the
            /// result.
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
                    Variable.udpPackage.addtional[0] = chkEnableDryContact1.CheckState == CheckState.Checked ? (byte)0x01 : (byte)0x00;
                    Variable.udpPackage.addtional[1] = chkEnableDryContact2.CheckState == CheckState.Checked ? (byte)0x01 : (byte)0x00;
                    Variable.udpPackage.addtional[2] = chkEnableDryContact3.CheckState == CheckState.Checked ? (byte)0x01 : (byte)0x00;
                    Variable.udpPackage.addtional[3] = chkEnableDryContact4.CheckState == CheckState.Checked ? (byte)0x01 : (byte)0x00;
                    Variable.udpSocket.Send();
                    this.Cursor = Cursors.Default;
                }
            }

            /// <summary>
            /// Starts a new type scan. Row numbering restarts at 1 and the grid is cleared, since
            /// the 53766 reply rebuilds every row. isScan stays set through the request and its 200
            /// ms wait.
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

            /// <summary>
            /// Blanks the mode column and requests every contact's mode in one request. The 53809
            /// case fills the column by NO.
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
                    Function.Delay(500);
                    this.Cursor = Cursors.Default;
                }
            }

            /// <summary>
            /// Requests each row's remark with its zero-based contact number and an on/off flag.
            /// OFF rows send 0, and any other status, including N/A, sends 1. Type-0 contacts have
            /// two rows, so they get two requests.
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
            /// Only type-0 rows are asked for a delay, one request per row, using the same number
            /// and flag rules as the remark read. If the grid has no type-0 rows, no request is
            /// sent and the blanked column stays empty.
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
            /// Runs the full refresh only when a subnet and device are set, because ReadAll itself
            /// does not check this.
            /// </summary>
            private void tsmRefresh_All_DryContact_Click(object sender, EventArgs e)
            {
                if (Variable.subnetID != 0 && Variable.deviceID != 0)
                {
                    ReadAll();
                }
            }

            /// <summary>
            /// Order matters: the type read rebuilds the rows that the mode, remark, delay and
            /// command reads then look up by NO. and status.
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

            #region dgvDryContactInformation

                private void dgvDryContactInformation_SelectionChanged(object sender, EventArgs e)
                {
                    if (!isScan)
                    { }
                }

                /// <summary>
                /// Clicking anywhere on the contact grid rereads the commands of the current row,
                /// unless a type scan is running.
                /// </summary>
                private void dgvDryContactInformation_Click(object sender, EventArgs e)
                {
                    if (!isScan)
                    {
                        ReadCommandsOfCurrentDryContact();
                    }
                }

                /// <summary>
                /// Requests the commands of the current contact, one request per command number in
                /// the From/To range, after clearing the command grid. The 53789 case appends one
                /// row per reply. Nothing is sent when there is no current row or its type cell is
                /// empty.
                /// </summary>
                private void ReadCommandsOfCurrentDryContact()
                {
                    if (dgvDryContactInformation.CurrentRow != null)
                    {
                        if (dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value != null)
                        {
                            int type = int.Parse(dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value.ToString());
                            // Grid NO. is one-based, but the request uses the zero-based number,
                            // so NO. 3 is sent as 2.
                            byte no = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());

                            int from = -1;
                            int to = -1;

                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 0xD21C;
                            Variable.udpPackage.addtional = new byte[3];

                            Variable.udpPackage.addtional[0] = no;
                            // The status flag defaults to 1; only the OFF row of a type-0 contact
                            // sends 0.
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
                                    // For multi-command types, a range end of "1", as left by a
                                    // single-command type, is widened to 3. Any other end the user
                                    // typed is kept.
                                    if (txtCommand_To.Text == "1")
                                    {
                                        txtCommand_To.Text = "3";
                                    }
                                    txtCommand_From.Enabled = true;
                                    txtCommand_To.Enabled = true;
                                    break;

                                case 1:
                                    // Single-command types are fixed to command 1, and the range
                                    // boxes are locked.
                                    txtCommand_From.Text = "1";
                                    txtCommand_To.Text = "1";
                                    txtCommand_From.Enabled = false;
                                    txtCommand_To.Enabled = false;
                                    break;

                                case 2:
                                    txtCommand_From.Text = "1";
                                    txtCommand_To.Text = "1";
                                    txtCommand_From.Enabled = false;
                                    txtCommand_To.Enabled = false;
                                    break;

                                case 3:
                                    txtCommand_From.Text = "1";
                                    txtCommand_To.Text = "1";
                                    txtCommand_From.Enabled = false;
                                    txtCommand_To.Enabled = false;
                                    break;

                                case 4:
                                    if (txtCommand_To.Text == "1")
                                    {
                                        txtCommand_To.Text = "3";
                                    }
                                    txtCommand_From.Enabled = true;
                                    txtCommand_To.Enabled = true;
                                    break;

                                case 5:
                                    if (txtCommand_To.Text == "1")
                                    {
                                        txtCommand_To.Text = "3";
                                    }
                                    txtCommand_From.Enabled = true;
                                    txtCommand_To.Enabled = true;
                                    break;

                                case 6:
                                    if (txtCommand_To.Text == "1")
                                    {
                                        txtCommand_To.Text = "3";
                                    }
                                    txtCommand_From.Enabled = true;
                                    txtCommand_To.Enabled = true;
                                    break;

                                // Invalid contacts have no commands: the grid is cleared and
                                // nothing is sent.
                                case 0xFF:
                                    dgvCommandsOfCurrentDryContact.Rows.Clear();
                                    return;
                            }

                            // Empty boxes default to 1, and a reversed range resets both ends to
                            // 1.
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

                            dgvCommandsOfCurrentDryContact.Rows.Clear();
                            this.Cursor = Cursors.WaitCursor;
                            // Sends command numbers from - 1 through to - 1 in byte 2. Example:
                            // From 2 and To 5 send 1 to 4, four requests 500 ms apart.
                            for (int i = from; i <= to; i++)
                            {
                                Variable.udpPackage.addtional[2] = (byte)(i - 1);
                                Variable.udpSocket.Send();
                                Function.Delay(500);
                            }
                            this.Cursor = Cursors.Default;
                        }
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
                /// Opens the type editor over the contact grid as a modal dialog, then resets the
                /// toggle's look and rereads everything, because a type change can change how many
                /// rows a contact has. With an empty grid, the click only unchecks the button.
                /// </summary>
                private void chkType_Click(object sender, EventArgs e)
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
                /// Same pattern as chkType_Click, but rereads only the mode column after the dialog
                /// closes.
                /// </summary>
                private void chkMode_Click(object sender, EventArgs e)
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
                /// Same pattern as chkType_Click, but rereads only the remarks.
                /// </summary>
                private void chkRemark_Click(object sender, EventArgs e)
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
                /// Same pattern as chkType_Click, but rereads only the delays.
                /// </summary>
                private void chkDelay_Click(object sender, EventArgs e)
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



            #endregion

            #region dgvCommandsOfCurrentDryContact

                /// <summary>
                /// Double-clicking a command row opens the command editor for the current contact,
                /// passing its zero-based number and on/off flag (OFF gives 0, anything else 1).
                /// The command list is reread after the dialog closes.
                /// </summary>
                private void dgvCommandsOfCurrentDryContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
                {
                    if (e.RowIndex != -1)
                    {
                        if (dgvCommandsOfCurrentDryContact.Rows.Count > 0)
                        {
                            byte no = (byte)(byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1);
                            byte status = (byte)(dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1);

                            frmSWave_Commands_Settings frm = new frmSWave_Commands_Settings(dgvCommandsOfCurrentDryContact, no, status);
                            frm.ShowDialog();
                            ReadCommandsOfCurrentDryContact();
                        }
                    }
                }

            #endregion
        #endregion

        #region Motor

            /// <summary>
            /// Requests the motor setting with no payload. The 56356 case updates the check box and
            /// time.
            /// </summary>
            private void ReadMotor()
            {
                this.Cursor = Cursors.WaitCursor;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xDC23;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();
                Function.Delay(200);
                this.Cursor = Cursors.Default;
            }

            /// <summary>
            /// Sends the motor setting on every click. Byte 0 is 1 when the box is checked after
            /// the click has toggled it, and 0 otherwise; byte 1 is the time from nudMotor_1_2 as a
            /// whole byte.
            /// </summary>
            private void chkMotor_1_2_Click(object sender, EventArgs e)
            {
                this.Cursor = Cursors.WaitCursor;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xDC25;
                Variable.udpPackage.addtional = new byte[2];
                if (chkMotor_1_2.CheckState == CheckState.Checked)
                {
                    Variable.udpPackage.addtional[0] = (byte)0x01;
                }
                else
                {
                    Variable.udpPackage.addtional[0] = (byte)0x00;
                }
                Variable.udpPackage.addtional[1] = (byte)nudMotor_1_2.Value;
                Variable.udpSocket.Send();
                Function.Delay(200);
                this.Cursor = Cursors.Default;
            }

        #endregion
    }
}
