/*
 * Configures a two-relay device over UDP with a request-then-reply pattern: each tab (Channel,
 * Scene, Dry Contact, Motor) has read and save methods that fill the shared Variable.udpPackage,
 * send it with Variable.udpSocket.Send and usually wait with Function.Delay, while replies come
 * back through the _OnDataArrival override, which switches on the operation code and writes the
 * values into controls. Changing tabs resizes the form and, when both a subnet ID and a device ID
 * are set, starts that tab's reads. Scene rows keep a SceneInfo in their Tag as the last confirmed
 * device state, while the grid cells hold edits; a hidden status value of 0, 1 or 2 marks each row
 * as normal, modified or failed. The isRead and isScan flags keep event handlers quiet while grids
 * are being refilled, and the row counter numbers dry-contact rows as type replies arrive.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace Products
{
    public partial class frmTrailClick_2R : Products.BaseForm_General
    {
        /// <summary>
        /// Set only by ReadScene while it clears and refills dgvScene. The scene grid's
        /// SelectionChanged and CellValueChanged handlers and both relay on/off combo handlers
        /// check it, so rows added by reply handlers are not marked modified and do not push combo
        /// values into their Tag.
        /// </summary>
        bool isRead = false; //判断是否是刷新界面, 避免中间联动控件事件的触发
        /// <summary>
        /// Holds the active scene edit mode: empty, "Scene Remark" or "Scene Running Time".
        /// dgvScene_CellClick and btnSave_Scene_Modification_Click switch on these exact strings,
        /// so the literals in the Modify buttons' handlers must match them.
        /// </summary>
        string modify = string.Empty;
        /// <summary>
        /// One picker, created once and reused as an in-cell editor for the running-time column.
        /// CellClick moves it over the clicked cell and shows it, and CellLeave hides it again.
        /// </summary>
        DateTimePicker date = new DateTimePicker();
        /// <summary>
        /// The scene row that the next 0x0009 reply applies to. Both running-time save paths set it
        /// before sending, and the save-all loop overwrites it for each modified row, so the reply
        /// handler updates whichever row is stored when the reply is processed.
        /// </summary>
        DataGridViewRow dgvr_Saved = null;
        /// <summary>
        /// High and low bytes of the running time in seconds that was last sent. On a successful
        /// 0x0009 reply they are copied into the saved row's SceneInfo. For example, 330 s is
        /// stored as high 1 and low 74.
        /// </summary>
        byte running_High_Saved = 0;
        byte running_Low_Saved = 0;
        /// <summary>
        /// Number given to the next dry-contact row. ReadDryContactType resets it to 1, and
        /// GetDryContactType adds one for each contact, so both rows of a mechanical switch share
        /// the same number.
        /// </summary>
        int row = 0; //类型为DryContact为True的行数
        /// <summary>
        /// True only while ReadDryContactType sends its request and waits. The grid Click handler
        /// and the Confirm button skip reading commands while it is set.
        /// </summary>
        bool isScan = false; //判断是否是扫描
        /// <summary>
        /// Scratch copy of a scene row's Tag. Each handler loads it from a row, changes it and
        /// writes it back, because unboxing a struct gives a copy.
        /// </summary>
        SceneInfo sceneInfo;

        /// <summary>
        /// Connects every handler. Device-specific setup such as the combo items is done later in
        /// the Load handler, not here.
        /// </summary>
        public frmTrailClick_2R()
        {
            InitializeComponent();

            this.Load += new EventHandler(frmTrailClick_2R_Load);

            //通道
            this.tsmRefresh_Relay_SwitchingOn.Click += new EventHandler(tsmRefresh_Relay_SwitchingOn_Click);
            this.tsmRefresh_Relay_Protection.Click += new EventHandler(tsmRefresh_Relay_Protection_Click);
            this.tsmRefresh_Relay_Remark.Click += new EventHandler(tsmRefresh_Relay_Remark_Click);
            this.tsmRefresh_Relay.Click += new EventHandler(tsmRefresh_Relay_Click);

            // Both relays' Save buttons share one handler because a single request carries both
            // switching-on delays. The protection buttons below work the same way.
            this.btnSave_SwitchingOn_1.Click += new EventHandler(btnSave_SwitchingOn_Click);
            this.btnSave_SwitchingOn_2.Click += new EventHandler(btnSave_SwitchingOn_Click);
            this.btnSave_Protection_1.Click += new EventHandler(btnSave_Protection_Click);
            this.btnSave_Protection_2.Click += new EventHandler(btnSave_Protection_Click);
            // Remark saves are separate for each relay, because each request carries a single
            // relay number.
            this.btnSave_Remark_Relay_1.Click += new EventHandler(btnSave_Remark_Relay_1_Click);
            this.btnSave_Remark_Relay_2.Click += new EventHandler(btnSave_Remark_Relay_2_Click);

            //场景
            this.dgvScene.SelectionChanged += new EventHandler(dgvScene_SelectionChanged);
            // Read fetches remarks and running times for the scene range chosen in the two numeric
            // boxes.
            this.btnRead_Scene.Click += new EventHandler(btnRead_Scene_Click);
            this.cboScene_Resume.SelectedIndexChanged += new EventHandler(cboScene_Resume_SelectedIndexChanged);
            this.btnSave_Scene_Resume.Click += new EventHandler(btnSave_Scene_Resume_Click);
            // Both relay buttons send the whole scene: both on/off values and the current row's
            // running time go in one request.
            this.btnSave_Scene_Relay_ONOFFStatus_1.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            this.btnSave_Scene_Relay_ONOFFStatus_2.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            this.btnModify_Scene_Remark.Click += new EventHandler(btnModify_Scene_Remark_Click);
            this.btnModify_Scene_RunningTime.Click += new EventHandler(btnModify_Scene_RunningTime_Click);
            this.btnSave_Scene_Modification.Click += new EventHandler(btnSave_Scene_Modification_Click);
            this.btnCancel_Scene_Modification.Click += new EventHandler(btnCancel_Scene_Modification_Click);
            // CellValueChanged marks edited rows as modified, CellClick places the time picker in
            // running-time mode, and CellLeave hides the picker.
            this.dgvScene.CellValueChanged += new DataGridViewCellEventHandler(dgvScene_CellValueChanged);
            this.dgvScene.CellClick += new DataGridViewCellEventHandler(dgvScene_CellClick);
            this.dgvScene.CellLeave += new DataGridViewCellEventHandler(dgvScene_CellLeave);
            // These combo handlers store the chosen on/off value only in the current row's Tag.
            // Nothing is sent to the device until a save button is pressed.
            this.cboScene_Relay_ONOFFStatus_1.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged);
            this.cboScene_Relay_ONOFFStatus_2.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_2_SelectedIndexChanged);

            //S-Wave
            this.txtCommand_From.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            // Both range boxes pass key input through Function.OnlyInputFigure.
            // ReadCommandsOfCurrentDryContact later turns their text into numbers with int.Parse,
            // which throws a FormatException on text that is not numeric.
            this.txtCommand_To.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);

            // The Dry Contact tab pairs each read method with a menu item; editing goes through
            // the four button-style check boxes, which open modal dialogs.
            this.btnSave_EnableDryContact.Click += new EventHandler(btnSave_EnableDryContact_Click);
            this.tsmRefresh_EnableDryContact.Click += new EventHandler(tsmRefresh_EnableDryContact_Click);
            this.tsmRefresh_DryContact_Mode.Click += new EventHandler(tsmRefresh_DryContact_Mode_Click);
            this.tsmRefresh_DryContact_Remark.Click += new EventHandler(tsmRefresh_DryContact_Remark_Click);
            this.tsmRefresh_DryContact_Delay.Click += new EventHandler(tsmRefresh_DryContact_Delay_Click);
            this.tsmRefresh_CommandsOfCurrentDryContact.Click += new EventHandler(tsmRefresh_CommandsOfCurrentDryContact_Click);
            this.tsmRefresh_All_DryContact.Click += new EventHandler(tsmRefresh_All_DryContact_Click);
            this.dgvDryContactInformation.SelectionChanged += new EventHandler(dgvDryContactInformation_SelectionChanged);
            // Clicking the information grid reloads the command list for the current contact,
            // unless a type scan is running.
            this.dgvDryContactInformation.Click += new EventHandler(dgvDryContactInformation_Click);
            this.btnConfirm.Click += new EventHandler(btnConfirm_Click);
            this.chkType.Click += new EventHandler(chkType_Click);
            this.chkMode.Click += new EventHandler(chkMode_Click);
            this.chkRemark.Click += new EventHandler(chkRemark_Click);
            this.chkDelay.Click += new EventHandler(chkDelay_Click);
            // Double-clicking a command row opens the command settings dialog for the selected
            // contact and reloads the list after it closes.
            this.dgvCommandsOfCurrentDryContact.CellDoubleClick += new DataGridViewCellEventHandler(dgvCommandsOfCurrentDryContact_CellDoubleClick);


            //电机
            this.chkMotor_1_2.Click += new EventHandler(chkMotor_1_2_Click);
        }

        #region 场景

        /// <summary>
        /// Maps the combo index to the stored byte: index 0 (OFF) becomes 0 and index 1 (ON)
        /// becomes 100. Cancel later divides by 100 to turn it back into an index.
        /// </summary>
        void cboScene_Relay_ONOFFStatus_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.onoffStatus[0] = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);
                    // The Tag is written back because SceneInfo is a struct: the cast above gave a
                    // copy, and changes to its scalar fields would otherwise be lost. The
                    // onoffStatus array is shared by reference between copies.
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }

        /// <summary>
        /// Same as the relay-1 handler, but writes index 1 of onoffStatus.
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
        /// Hides the picker whenever any cell loses focus, so the picker only shows over the
        /// running-time cell that was just clicked.
        /// </summary>
        void dgvScene_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            date.Visible = false;
        }

        /// <summary>
        /// The cell rectangle is taken before the mode check. The picker only opens in running-time
        /// mode, for column index 2 (colScene_RunningTime, third in the column order), and never on
        /// the header row (-1).
        /// </summary>
        void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Rectangle rect = dgvScene.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

            switch (modify)
            {
                case "Scene Running Time":
                    {
                        if (e.ColumnIndex == 2 && e.RowIndex != -1)
                        {
                            // The picker is sized to the cell's display rectangle and parented to
                            // the grid, so the rectangle's grid-relative coordinates place it
                            // directly over the cell.
                            date.Top = rect.Top + 1;
                            date.Left = rect.Left;
                            date.Height = rect.Height;
                            date.Width = rect.Width;
                            date.Parent = dgvScene;

                            // A custom "mm:ss" format with up/down spinners edits only minutes and
                            // seconds, so the hour stays zero and the largest value is 59:59,
                            // which is 3599 seconds.
                            date.Format = DateTimePickerFormat.Custom;
                            date.CustomFormat = "mm:ss";
                            date.ShowUpDown = true;
                            date.Visible = true;
                            // The cell holds mm:ss, so "00:" is prefixed to parse it as
                            // hours:minutes:seconds. For example, "05:30" becomes 00:05:30.
                            // An empty cell, or one past 59:59, starts the picker at 00:00.
                            DateTime parsedTime;
                            date.Value = DateTime.TryParse("00:" + Convert.ToString(dgvScene.CurrentCell.Value), out parsedTime) ? parsedTime : DateTime.Today;
                            date.ValueChanged += new EventHandler(date_ValueChanged);
                            // Calls the ValueChanged handler once by hand so the cell is rewritten
                            // from the picker straight away in two-digit form.
                            date_ValueChanged(null, null);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Writes the picker's minutes and seconds as two digits each; for example, 4 minutes 7
        /// seconds becomes "04:07". It writes to the current row, so it relies on the clicked
        /// cell's row being current.
        /// </summary>
        void date_ValueChanged(object sender, EventArgs e)
        {
            dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value = date.Value.Minute.ToString("00") + ":" + date.Value.Second.ToString("00");
        }

        /// <summary>
        /// Only column 1 (remark) and column 2 (running time) count as edits. The row gets the
        /// modify icon and a status value of 1; both save loops send only rows whose status value
        /// is above 0.
        /// </summary>
        void dgvScene_CellValueChanged(object sender, DataGridViewCellEventArgs e)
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
        /// Cancel discards edits by rebuilding every row from its Tag, the last state the device
        /// confirmed, and resets every row to status 0.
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

            foreach (DataGridViewRow dgvr in dgvScene.Rows)
            {
                sceneInfo = (SceneInfo)dgvr.Tag;
                dgvr.Cells["colScene_Remark"].Value = sceneInfo.remark;
                // The running time is rebuilt from the stored bytes as total seconds, high * 256 +
                // low. For example, high 1 and low 74 give 330 s, which shows as "05:30".
                dgvr.Cells["colScene_RunningTime"].Value = (((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) / 60).ToString("00") + ":" + ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) % 60).ToString("00"));
                dgvr.Cells["colScene_Status"].Value = picNormal.Image;
                dgvr.Cells["colScene_StatusValue"].Value = 0;
            }

            if (dgvScene.CurrentRow != null)
            {
                sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;

                // The stored values 0 and 100 become combo indices 0 and 1. Setting SelectedIndex
                // fires the combo handlers, which write the same value back into the Tag.
                cboScene_Relay_ONOFFStatus_1.SelectedIndex = sceneInfo.onoffStatus[0] / 100;
                cboScene_Relay_ONOFFStatus_2.SelectedIndex = sceneInfo.onoffStatus[1] / 100;
            }
        }


        /// <summary>
        /// Sends every modified row (status value above 0) in the current edit mode. Remark mode
        /// sends operation 0xF026 and running-time mode sends 0x0008. The rows' status icons are
        /// cleared later, when the device replies.
        /// </summary>
        void btnSave_Scene_Modification_Click(object sender, EventArgs e)
        {
            byte subnetID = Variable.subnetID;
            byte deviceID = Variable.deviceID;
            byte sceneNO = 0;
             
            switch (modify)
            {
                case "Scene Remark":
                    this.Cursor = Cursors.WaitCursor;

                    foreach (DataGridViewRow dgvr in dgvScene.Rows)
                    {
                        // The casts to byte and int unbox the cell values. This works because
                        // reply handlers store scene numbers as bytes and status values as int
                        // literals; a cell holding any other type would throw
                        // InvalidCastException.
                        sceneNO = (byte)dgvr.Cells["colScene_NO"].Value;

                        // A status value of 2 (a failed save) is also above zero, so rows that
                        // failed before are sent again.
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0) //代表已修改
                        {
                            string remark = dgvr.Cells["colScene_Remark"].Value.ToString().Trim();

                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 0xF026;
                            Variable.udpPackage.addtional = new byte[22];
                            Variable.udpPackage.addtional[0] = 1; //设备类型，暂时为1
                            Variable.udpPackage.addtional[1] = sceneNO;
                            // Bytes 2 to 21 are first filled with spaces (0x20) so a short remark
                            // leaves no old bytes behind. For example, "Hall" fills bytes 2 to 5
                            // and spaces fill the rest. The remark column's MaxInputLength of 20
                            // keeps the copy inside the array.
                            for (int i = 2; i < 22; i++)
                            {
                                Variable.udpPackage.addtional[i] = 0x20;
                            }

                            byte[] array = Encoding.ASCII.GetBytes(remark.Trim());
                            Array.Copy(array, 0, Variable.udpPackage.addtional, 2, array.Length);
                            Variable.udpSocket.Send();

                            // Waits 200 ms between sends, one request per modified row.
                            Function.Delay(200, false);
                        }
                    }
                     
                    break;

                // modify is cleared first, so CellClick stops opening the picker while the rows
                // are sent.
                case "Scene Running Time":
                    modify = string.Empty;
                    this.Cursor = Cursors.WaitCursor;
                    dgvr_Saved = null;

                    foreach (DataGridViewRow dgvr in dgvScene.Rows)
                    {
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0) //代表已修改
                        {
                            // Deselecting and then selecting makes this row selected and raises
                            // the grid's selection events, even when the row was already selected.
                            dgvr.Selected = false;
                            dgvr.Selected = true;
                            dgvr_Saved = dgvr;

                            sceneInfo = (SceneInfo)dgvr.Tag;

                            sceneNO = sceneInfo.sceneNO;
                            byte onoffStatus_1 = sceneInfo.onoffStatus[0];
                            byte onoffStatus_2 = sceneInfo.onoffStatus[1];
                            // A null cell counts as "00:00". The mm:ss text is turned into seconds
                            // and split into bytes; for example, "05:30" gives 5 * 60 + 30 = 330,
                            // so high is 1 and low is 74.
                            string running = dgvr.Cells["colScene_RunningTime"].Value == null ? "00:00" : dgvr.Cells["colScene_RunningTime"].Value.ToString();
                            string[] running_arry = running.Split(':');
                            int runningTime_Second = int.Parse(running_arry[0]) * 60 + int.Parse(running_arry[1]);
                            byte runningTime_High = (byte)(runningTime_Second / 256);
                            byte runningTime_Low = (byte)(runningTime_Second % 256);
                            running_High_Saved = runningTime_High;
                            running_Low_Saved = runningTime_Low;


                            
                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            // Payload layout: [0] = 1, [1] = scene number, [2..3] = running time
                            // high and low, [4..5] = relay on/off values taken from the Tag, which
                            // the combo handlers keep up to date.
                            Variable.udpPackage.operateCode = 0x0008;
                            Variable.udpPackage.addtional = new byte[6];
                            Variable.udpPackage.addtional[0] = 1; //设备类型，暂时为1
                            Variable.udpPackage.addtional[1] = sceneNO;
                            Variable.udpPackage.addtional[2] = runningTime_High;
                            Variable.udpPackage.addtional[3] = runningTime_Low;
                            Variable.udpPackage.addtional[4] = onoffStatus_1;
                            Variable.udpPackage.addtional[5] = onoffStatus_2;

                            Variable.udpSocket.Send();

                            Function.Delay(300, false);
                        }
                    }

                     
                    break;

                // With no edit mode active, nothing is sent and the buttons are left as they are.
                default:
                    return;
            }

            // Shared exit for both modes: the Modify buttons come back, Save and Cancel are
            // hidden, and the remark column is locked again.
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
        /// Switches to running-time mode. The other Modify button is disabled, this one is hidden,
        /// Save takes its place and Cancel sits 6 px to the right. From a Left of 226, Save goes to
        /// 226 and Cancel to 226 + 104 + 6 = 336.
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
        /// Switches to remark mode the same way; from a Left of 6, Save goes to 6 and Cancel to
        /// 116.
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

            // Only remark mode unlocks the remark column. Running times are edited through the
            // picker, so their column stays read-only.
            dgvScene.Columns["colScene_Remark"].ReadOnly = false;
        }

        /// <summary>
        /// Saves the current scene with operation 0x0008, using both combos' values and the row's
        /// running-time cell as it stands, so unsaved picker edits are sent too. Storing the row in
        /// dgvr_Saved lets the 0x0009 reply update its Tag and status.
        /// </summary>
        void btnSave_Scene_Intensity_ONOFFStatus_Click(object sender, EventArgs e)
        {
            if (dgvScene.CurrentRow != null)
            {
                dgvr_Saved = dgvScene.CurrentRow;

                byte subnetID = Variable.subnetID;
                byte deviceID = Variable.deviceID;

                byte deviceType = 1;
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                byte onoffStatus_1 = (byte)(cboScene_Relay_ONOFFStatus_1.SelectedIndex * 100);
                byte onoffStatus_2 = (byte)(cboScene_Relay_ONOFFStatus_2.SelectedIndex * 100);
                // An empty or null cell is sent as zero seconds.
                string running = string.IsNullOrEmpty(Convert.ToString(dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value)) ? "00:00" : dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value.ToString();
                string[] running_arry = running.Split(':');
                int runningTime_Second = int.Parse(running_arry[0]) * 60 + int.Parse(running_arry[1]);
                byte runningTime_High = (byte)(runningTime_Second / 256);
                byte runningTime_Low = (byte)(runningTime_Second % 256);
                running_High_Saved = runningTime_High;
                running_Low_Saved = runningTime_Low;

                this.Cursor = Cursors.WaitCursor;
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x0008;
                Variable.udpPackage.addtional = new byte[6];
                Variable.udpPackage.addtional[0] = deviceType; //设备类型，暂时为1
                Variable.udpPackage.addtional[1] = sceneNO;
                Variable.udpPackage.addtional[2] = runningTime_High;
                Variable.udpPackage.addtional[3] = runningTime_Low;
                Variable.udpPackage.addtional[4] = onoffStatus_1;
                Variable.udpPackage.addtional[5] = onoffStatus_2;
                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saving the power-on resume takes two requests when "Specify Scene NO." (index 1) is
        /// chosen. First, operation 0xF053 sends 0xFF for index 0 or 0x01 otherwise; then operation
        /// 0xF057 sends the scene number.
        /// </summary>
        void btnSave_Scene_Resume_Click(object sender, EventArgs e)
        {
            byte subnetID = Variable.subnetID;
            byte deviceID = Variable.deviceID;
            byte resumeSceneNO = 0;
            // Validation happens before anything is sent. byte.TryParse only accepts 0 to 255, so
            // bad text stops the save with a message and the device gets no partial update.
            if (cboScene_Resume.SelectedIndex == 1 && !byte.TryParse(txtSceneNO.Text.Trim(), out resumeSceneNO))
            {
                MessageBox.Show("The \"Scene NO.\" must be 0 to 255!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = subnetID;
            Variable.udpPackage.deviceID = deviceID;
            Variable.udpPackage.operateCode = 0xF053;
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

            // The second request waits until the first one's delay is over.
            Function.Delay(200, false);


            if (cboScene_Resume.SelectedIndex == 1)
            {
                Variable.udpPackage.operateCode = 0xF057;
                Variable.udpPackage.addtional = new byte[1];
                // Runs only when a specific scene is chosen; its number was checked to be 0 to 255
                // before the first request. When index 0 is selected the box shows "N/A" and is
                // not parsed.
                Variable.udpPackage.addtional[0] = resumeSceneNO;
                Variable.udpSocket.Send();

                Function.Delay(200, false);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Index 0 shows a read-only "N/A". Any other index makes the box editable and asks the
        /// device for the stored number, which the 0xF056 reply writes into the box. Because the
        /// 0xF052 reply sets this index, reading the resume mode can lead to reading the number as
        /// well.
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

        /// <summary>
        /// Re-reads the scene range from the two numeric boxes, replacing all rows.
        /// </summary>
        void btnRead_Scene_Click(object sender, EventArgs e)
        {
            ReadScene();
        }

        /// <summary>
        /// Ignored while ReadScene is filling the grid. Scene 0 turns off relay on/off editing
        /// (both combos and their Save buttons); any other scene turns it on.
        /// </summary>
        void dgvScene_SelectionChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;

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

                    // Any stored value other than 0 selects ON. The Items.Count check is there
                    // because setting SelectedIndex on an empty combo throws. Setting the index
                    // also fires the combo handlers, which store 0 or 100 back into the Tag.
                    if (cboScene_Relay_ONOFFStatus_1.Items.Count > 0) { cboScene_Relay_ONOFFStatus_1.SelectedIndex = sceneInfo.onoffStatus[0] == 0 ? 0 : 1; }
                    if (cboScene_Relay_ONOFFStatus_2.Items.Count > 0) { cboScene_Relay_ONOFFStatus_2.SelectedIndex = sceneInfo.onoffStatus[1] == 0 ? 0 : 1; }
                }
            }
        }
        #endregion

        #region 初始参数

        /// <summary>
        /// Sets the socket's device type and runs the base form's setup before filling the combos.
        /// The combos' item order matters: the code uses the index itself as the value (0 = OFF and
        /// 1 = ON; 0 = resume the previous scene and 1 = a specified scene).
        /// </summary>
        void frmTrailClick_2R_Load(object sender, EventArgs e)
        {
            Variable.udpSocket.deviceType = 2004;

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
        /// Receives every reply after the base class has handled it. The length is clamped so the
        /// guards below never index past the array; for example, a claimed length of 8 with a
        /// 5-byte array is treated as 5, and a null array as 0.
        /// </summary>
        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);

            if (addtional == null)
            {
                lenOfAddtional = 0;
            }
            else if (lenOfAddtional > addtional.Length)
            {
                lenOfAddtional = addtional.Length;
            }

            string remark = string.Empty;

            switch (operateCode)
            {
                //继电器通道
                case 0xF00F:   //读取Remark
                    // Relay remark reply: [0] = relay number, [1..] = ASCII text, with 255 bytes
                    // left out and the result trimmed. The text fills both the Channel tab box and
                    // the read-only Scene tab box. Relay numbers other than 1 and 2 are ignored.
                    if (lenOfAddtional < 1)
                    {
                        break;
                    }

                    for (int i = 1; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 255)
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
                    }

                    break;

                case 0xF011: //保存Remark
                    MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                // Switching-on delays arrive in tenths of a second, one byte per relay; for
                // example, 25 shows as 2.5.
                case 0xF04E: //读取All Switching On Delay
                    if (lenOfAddtional < 2)
                    {
                        break;
                    }

                    nudSwitchingOn_1.Value = (decimal)(addtional[0] / 10.0);
                    nudSwitchingOn_2.Value = (decimal)(addtional[1] / 10.0);
                    break;

                // Protection delays arrive as whole minutes, one byte per relay.
                case 0xF040: //读取All Protection
                    if (lenOfAddtional < 2)
                    {
                        break;
                    }

                    nudProtection_1.Value = (decimal)(addtional[0]);
                    nudProtection_2.Value = (decimal)(addtional[1]);
                    break;

                // Both save replies show a message only when the first byte is 248; any other
                // reply is silent.
                case 0xF050: //保存Switching On Delay
                    if (lenOfAddtional > 0 && addtional[0] == 248)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    break;

                case 0xF042: //保存Protection
                    if (lenOfAddtional > 0 && addtional[0] == 248)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    break;

                // 0xFF selects "resume the same scene"; any other value selects "Specify Scene
                // NO.", and that combo's handler then requests the stored number.
                case 0xF052: //读取场景Resume
                    if (lenOfAddtional < 1)
                    {
                        break;
                    }

                    if (addtional[0] == 0xFF)
                    {
                        if (cboScene_Resume.Items.Count > 0) { cboScene_Resume.SelectedIndex = 0; }
                    }
                    else
                    {
                        if (cboScene_Resume.Items.Count > 0) { cboScene_Resume.SelectedIndex = 1; }
                    }

                    break;

                // Reply to ReadScene_ResumeValue: the first byte is the resume scene number.
                case 0xF056:
                    if (lenOfAddtional < 1)
                    {
                        break;
                    }

                    txtSceneNO.Text = addtional[0].ToString();
                    break;

                // The success message is shown only for index 0. In the specified-scene case a
                // second request follows, and its 0xF058 reply shows the message, so the user sees
                // one box.
                case 0xF054: //保存场景Resume
                    if (lenOfAddtional > 0 && addtional[0] == 248)
                    {
                        if (cboScene_Resume.SelectedIndex == 0)
                        {
                            MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    break;

                case 0xF058:
                    if (lenOfAddtional > 0 && addtional[0] == 248)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    break;

                // Scene remark reply: [1] = scene number and [2..] = ASCII text. Each reply adds a
                // new row, which is why ReadScene clears the grid first. The running time stays
                // empty until the 0x0001 reply fills it in.
                case 0xF025: //读取场景Remark
                    if (lenOfAddtional < 2)
                    {
                        break;
                    }

                    for (int i = 2; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] != 255)
                        {
                            remark += Encoding.ASCII.GetString(addtional, i, 1);
                        }
                    }

                    remark = remark.Trim();

                    dgvScene.Rows.Add(1);
                    // The scene number is stored as a boxed byte, which the (byte) casts in other
                    // handlers depend on.
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_NO"].Value = addtional[1];
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Remark"].Value = remark;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_RunningTime"].Value = "";
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Status"].Value = picNormal.Image;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_StatusValue"].Value = 0;

                    // A new SceneInfo starts with zero running time and both relays OFF. The
                    // 0x0001 reply fills it in later.
                    sceneInfo = new SceneInfo();
                    sceneInfo.onoffStatus = new byte[2];
                    sceneInfo.sceneNO = addtional[1];
                    sceneInfo.remark = remark;
                    sceneInfo.runningTime_High = 0;
                    sceneInfo.runningTime_Low = 0;
                    sceneInfo.onoffStatus[0] = 0;
                    sceneInfo.onoffStatus[1] = 0;

                    dgvScene.Rows[dgvScene.Rows.Count - 1].Tag = sceneInfo;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Selected = true;
                    break;
                 
                // Running-time reply: [1] = scene, [2..3] = seconds high and low, [4..5] = relay
                // values. For example, 0x01 and 0x2C give 300 s, shown as "05:00". Only the first
                // row with a matching scene number is updated.
                case 0x0001: //读取Scene Running Time
                    {
                        if (lenOfAddtional < 6)
                        {
                            break;
                        }

                        foreach (DataGridViewRow dgvr in dgvScene.Rows)
                        {
                            if ((byte)dgvr.Cells["colScene_NO"].Value == addtional[1])
                            {
                                dgvr.Cells["colScene_RunningTime"].Value = ((addtional[2] * 256 + addtional[3]) / 60).ToString("00") + ":" + ((addtional[2] * 256 + addtional[3]) % 60).ToString("00");
                                if (cboScene_Relay_ONOFFStatus_1.Items.Count > 0) { cboScene_Relay_ONOFFStatus_1.SelectedIndex = addtional[4] == 0 ? 0 : 1; }


                                sceneInfo = (SceneInfo)dgvr.Tag;

                                sceneInfo.runningTime_High = addtional[2];
                                sceneInfo.runningTime_Low = addtional[3];
                                // Any nonzero relay value is stored as 100, the same form the
                                // combo handlers use.
                                sceneInfo.onoffStatus[0] = (byte)(addtional[4] == 0 ? 0 : 100);
                                sceneInfo.onoffStatus[1] = (byte)(addtional[5] == 0 ? 0 : 100);

                                dgvr.Tag = sceneInfo;

                                break;
                            }
                        }
                    }

                    break;

                // A first byte of 248 commits the sent running time to the saved row's Tag and
                // clears its status. Any other byte marks the row with the error icon and status
                // 2, so the next save sends it again.
                case 0x0009: //保存Running Time
                    {
                        if (dgvr_Saved != null && lenOfAddtional > 0)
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
                    }

                    break;

                // Remark save reply: [1] names the scene. The text now in the cell becomes the
                // confirmed remark in the Tag, and the row's modified mark is cleared.
                case 0xF027: //保存Remark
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

                // Four enable flags, one byte per contact; only a value of exactly 0x01 ticks a
                // box.
                case 0x0129: //读Enable Dry Contact Settings
                    if (lenOfAddtional < 4)
                    {
                        break;
                    }

                    chkEnableDryContact1.Checked = addtional[0] == 0x01 ? true : false;
                    chkEnableDryContact2.Checked = addtional[1] == 0x01 ? true : false;
                    chkEnableDryContact3.Checked = addtional[2] == 0x01 ? true : false;
                    chkEnableDryContact4.Checked = addtional[3] == 0x01 ? true : false;
                    break;

                // Unlike the relay saves, this reply shows a warning when the first byte is not
                // 248.
                case 0x012B: //保存Enable Dry Contact Settings
                    if (lenOfAddtional > 0 && addtional[0] == 248)
                    {
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                    
                // After a leading 248, every byte in the array becomes one contact type, in order.
                // Each call to GetDryContactType adds that contact's row or rows and moves the row
                // counter on.
                case 0xD206: //读类型
                    if (lenOfAddtional > 0 && addtional[0] == 248)
                    {
                        foreach (byte typeByte in addtional)
                        {
                            if (typeByte != 248)
                            {
                                GetDryContactType(typeByte);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Type failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Byte i is the mode of contact i. Every row with that number is updated, so both
                // rows of a mechanical switch get it. Mechanical switches (type 0) always show
                // "N/A"; for other types, 0 shows on/off mode and anything else shows dimming
                // mode.
                case 0xD231: //读模式
                    if (lenOfAddtional > 0 && addtional[0] == 248)
                    {
                        for (int i = 1; i < lenOfAddtional; i++)
                        {
                            foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                            {
                                if (int.Parse(dgvr.Cells["colNO"].Value.ToString()) == i)
                                {
                                    dgvr.Cells["colMode_Value"].Value = addtional[i];

                                    if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0) //当类型为MechanicalSwitch时 Mode, Delay N/A
                                    {
                                        dgvr.Cells["colMode"].Value = "N/A";
                                    }
                                    else
                                    {
                                        if (addtional[i] == 0x00) //根据转换后的值来对应相应的Mode, Type的文本内容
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

                // Remark reply: [1] = zero-based contact number, [2] = status (0 for the OFF row,
                // 1 otherwise), [3..] = text. For example, [248, 0, 0, ...] goes to contact 1's
                // OFF row. A row showing "N/A" counts as 1 here.
                case 0xD211: //读remark
                    remark = string.Empty;

                    if (lenOfAddtional >= 3 && addtional[0] == 248)
                    {
                        for (int i = 3; i < lenOfAddtional; i++)
                        {
                            if (addtional[i] != 255)
                            {
                                remark += Encoding.ASCII.GetString(addtional, i, 1);
                            }
                        }

                        remark = remark.Trim();

                        foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                        {
                            if (byte.Parse(dgvr.Cells["colNO"].Value.ToString()) == (addtional[1] + 1))
                            {
                                int deviceStatus_Value = dgvr.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1;

                                if (deviceStatus_Value == addtional[2]) //返回的指定DryContact的NO.和Status是否一致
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

                case 0xD219: //读Delay
                    string delay = string.Empty;

                    if (lenOfAddtional >= 5 && addtional[0] == 248)
                    {
                        // The delay is built from seconds without zero padding; for example, 0 and
                        // 75 give "1:15", and 0 and 5 give "0:5".
                        delay = ((addtional[3] * 256 + addtional[4]) / 60).ToString() + ":" + ((addtional[3] * 256 + addtional[4]) % 60).ToString();

                        // Only mechanical-switch rows with the matching number and status take the
                        // value, and here "ON" counts as 1 and anything else as 0. Every
                        // other-type row is reset to "N/A" on each reply.
                        foreach (DataGridViewRow dgvr in dgvDryContactInformation.Rows)
                        {
                            if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0) //类型为MechanicalSwitch的才有该项数据返回, 其他返回"N/A"
                            {
                                int deviceStatus_Value = dgvr.Cells["colStatus"].Value.ToString() == "ON" ? 1 : 0;

                                if ((int.Parse(dgvr.Cells["colNO"].Value.ToString()) == (addtional[1] + 1)) && deviceStatus_Value == addtional[2]) //返回的指定DryContact的NO.和Status是否一致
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

                // Command reply: [3] = zero-based command number, [4] = type (0xFF shown as 3),
                // [5] and [6] = subnet and device (0xFF shown as 0), [7] and [8] = parameters 1
                // and 2, [9] and [10] = parameter 3 high and low. The hidden ID columns keep the
                // raw values for the settings dialog that is given this grid.
                case 0xD21D: //读Commands
                    string type = string.Empty;
                    string parameter1 = string.Empty;
                    string parameter2 = string.Empty;
                    string parameter3 = string.Empty;

                    if (lenOfAddtional >= 11 && addtional[0] == 248)
                    {
                        GetAddtionalDescription(addtional[4], addtional[7], addtional[8], addtional[9], addtional[10], out type, out parameter1, out parameter2, out parameter3);

                        dgvCommandsOfCurrentDryContact.Rows.Add(1);
                        // The command number is shown one-based; a raw 0 shows as "1".
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_NO"].Value = (addtional[3] + 1).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_SubnetID"].Value = (addtional[5] == 0xFF ? 0 : addtional[5]).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_DeviceID"].Value = (addtional[6] == 0xFF ? 0 : addtional[6]).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_TypeID"].Value = (addtional[4] == 0xFF ? 3 : addtional[4]).ToString();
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

                // Motor reply: [0] = enabled flag (zero unchecks, anything else checks), [1] =
                // maximum time in seconds.
                case 0xDC24: //读Motor
                    if (lenOfAddtional < 2)
                    {
                        break;
                    }

                    if (addtional[0] == 0x00)
                    {
                        chkMotor_1_2.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        chkMotor_1_2.CheckState = CheckState.Checked;
                    }

                    // A time above 180 is replaced with 10 before it is shown. The change is
                    // written back into the received array itself.
                    if (addtional[1] > 180)
                    {
                        addtional[1] = 10;
                    }

                    nudMotor_1_2.Value = addtional[1];
                    break;

                case 0xDC26: //保存Motor
                    if (lenOfAddtional > 0 && addtional[0] == 248)
                    {
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
        }

        /// <summary>
        /// The form is resized for the new tab before the base handler runs. Reads happen only when
        /// both IDs are nonzero. The Channel and Motor tabs re-read on every visit, while Scene and
        /// Dry Contact fully re-read only when their grids are empty, which keeps loaded rows. The
        /// dry-contact enable flags are read on every visit.
        /// </summary>
        protected override void tbcDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tbcDevice.SelectedTab.Name)
            {
                case "tpChannel":
                    base.ChangeFormSize(new Size(597, 342));
                    break;

                case "tpScene":
                    base.ChangeFormSize(new Size(1009, 341));
                    break;

                case "tpDryContact":
                    base.ChangeFormSize(new Size(1162, 485));
                    break;

                case "tpMotor":
                    base.ChangeFormSize(new Size(383, 112));
                    break;
            }

            base.tbcDevice_SelectedIndexChanged(sender, e);

            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                switch (tbcDevice.SelectedTab.Name)
                {
                    case "tpChannel":
                        ReadAll_Relay();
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

                    case "tpMotor":
                        ReadMotor();
                        break;

                    default:
                        break;
                }
            }
        }
        #endregion

        #region 继电器通道
        /// <summary>
        /// The boxes are zeroed before the request, so a missing reply leaves 0 on screen rather
        /// than an older value. The 0xF04E reply fills them.
        /// </summary>
        private void ReadSwitchingOn()
        {
            this.Cursor = Cursors.WaitCursor;

            nudSwitchingOn_1.Value = 0;
            nudSwitchingOn_2.Value = 0;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF04D;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200, false);


            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same pattern for protection delays; the 0xF040 reply fills them.
        /// </summary>
        private void ReadProtection()
        {
            this.Cursor = Cursors.WaitCursor;

            nudProtection_1.Value = 0;
            nudProtection_2.Value = 0;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF03F;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200, false);


            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends one request for each relay number, 1 and 2, reusing the same one-byte array. Each
        /// 0xF00F reply names its relay.
        /// </summary>
        private void ReadRemark_Relay()
        {
            this.Cursor = Cursors.WaitCursor;

            txtRemark_Relay_1.Text = "";
            txtRemark_Relay_2.Text = "";

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF00E;
            Variable.udpPackage.addtional = new byte[1];

            for (byte i = 1; i <= 2; i++)
            {
                Variable.udpPackage.addtional[0] = i;
                Variable.udpSocket.Send();
                Function.Delay(200, false);
            }


            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads switching-on delays, protection delays and remarks, each waiting out its own
        /// delays before the next starts.
        /// </summary>
        private void ReadAll_Relay()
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
        /// The device takes tenths of a second, so 2.5 s becomes 25. Casting decimal to byte
        /// truncates, and the control's 0.1 step and maximum of 25 keep the result within 0 to 250.
        /// </summary>
        void btnSave_SwitchingOn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF04F;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = (byte)(nudSwitchingOn_1.Value * 10);
            Variable.udpPackage.addtional[1] = (byte)(nudSwitchingOn_2.Value * 10);
            Variable.udpSocket.Send();
            Function.Delay(200, false);


            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Protection is sent as whole minutes, 0 to 60, as the boxes allow.
        /// </summary>
        void btnSave_Protection_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF041;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = (byte)nudProtection_1.Value;
            Variable.udpPackage.addtional[1] = (byte)nudProtection_2.Value;
            Variable.udpSocket.Send();
            Function.Delay(200, false);


            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 21-byte payload: [0] = relay 1, then the text padded with spaces to 20 bytes; the box's
        /// MaxLength of 20 keeps it within the array. There is no delay or wait cursor here; the
        /// 0xF011 reply shows the confirmation.
        /// </summary>
        void btnSave_Remark_Relay_1_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];

            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 1;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20;
            }

            byte[] array = Encoding.ASCII.GetBytes(txtRemark_Relay_1.Text.Trim());
            Array.Copy(array, 0, Variable.udpPackage.addtional, 1, array.Length);

            Variable.udpSocket.Send();
        }

        /// <summary>
        /// Same as relay 1, with relay number 2 in the first byte.
        /// </summary>
        void btnSave_Remark_Relay_2_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];

            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 2;
            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20;
            }

            byte[] array = Encoding.ASCII.GetBytes(txtRemark_Relay_2.Text.Trim());
            Array.Copy(array, 0, Variable.udpPackage.addtional, 1, array.Length);

            Variable.udpSocket.Send();
        }
        #endregion

        #region 场景
        /// <summary>
        /// Relay remarks are read as part of the Scene tab because the read-only remark boxes there
        /// come from the same 0xF00F replies.
        /// </summary>
        private void ReadAll_Scene()
        {
            ReadScene_Resume();
            ReadScene();
            ReadRemark_Relay();
        }

        /// <summary>
        /// isRead stays true while rows are added by replies during the delays. The range includes
        /// both ends; for example, 0 to 3 reads four scenes with two requests each. If From is
        /// greater than To, nothing is read and the grid stays empty. The byte loop ends because
        /// the boxes' maximum of 12 stays below 255.
        /// </summary>
        private void ReadScene()
        {
            isRead = true;
            dgvScene.Rows.Clear();

            for (byte i = (byte)nudSceneNO_From.Value; i <= (byte)nudSceneNO_To.Value; i++)
            {
                // The remark request comes first because its reply creates the row, and the
                // running-time reply looks that row up by scene number.
                ReadScene_Remark(i);
                ReadScene_RunningTime(i);
            }

            isRead = false;

            // Once isRead is false, reselecting the first row runs the selection handling, so the
            // combos and relay buttons reflect a loaded scene.
            if (dgvScene.Rows.Count > 0)
            {
                dgvScene.Rows[0].Selected = false;
                dgvScene.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Payload: [0] = 1 and [1] = scene number. The 0xF025 reply adds the row, and the 300 ms
        /// wait gives the reply time to arrive before the next request.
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
            Function.Delay(300, false);


            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Operation code 0 with the same two-byte payload; the 0x0001 reply fills the row's
        /// running time and relay values.
        /// </summary>
        private void ReadScene_RunningTime(byte sceneNO)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0; //0x0000
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 1; //设备类型, 暂时为1
            Variable.udpPackage.addtional[1] = sceneNO;
            Variable.udpSocket.Send();
            Function.Delay(300, false);


            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// No payload; the 0xF052 reply sets the resume combo.
        /// </summary>
        private void ReadScene_Resume()
        {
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
        /// No payload; the 0xF056 reply puts the stored scene number in the text box.
        /// </summary>
        private void ReadScene_ResumeValue()
        {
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

        #region S-Wave
        /// <summary>
        /// Turns a type byte into text (unlisted values give an empty string) and adds grid rows.
        /// Type 0 adds two rows, ON and OFF, sharing one number with mode "N/A" and delay "0:0";
        /// other types add one row whose status and delay are "N/A". For example, types [0, 3] give
        /// rows 1 ON, 1 OFF and 2.
        /// </summary>
        private string GetDryContactType(byte type)
        {
            string dryContactType = string.Empty;

            switch (type)
            {
                case 0:
                    dryContactType = "Mechanical Switch";
                    break;

                case 1:
                    dryContactType = "Single On";
                    break;

                case 2:
                    dryContactType = "Single Off";
                    break;

                case 3:
                    dryContactType = "Single On/Off";
                    break;

                case 4:
                    dryContactType = "Combination On";
                    break;

                case 5:
                    dryContactType = "Combination Off";
                    break;

                case 6:
                    dryContactType = "Combination On/Off";
                    break;

                case 255:
                    dryContactType = "Invalid";
                    break;
            }

            if (type == 0)
            {
                dgvDryContactInformation.Rows.Add(2);
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colNO"].Value = row;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colType_Value"].Value = type;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colType"].Value = dryContactType;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colMode"].Value = "N/A";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colStatus"].Value = "ON";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colDelay"].Value = "0:0";

                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = dryContactType;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colMode"].Value = "N/A";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "OFF";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "0:0";
            }
            else
            {
                dgvDryContactInformation.Rows.Add(1);
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = dryContactType;
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "N/A";
                dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "N/A";
            }

            row++;

            return dryContactType;
        }

        /// <summary>
        /// Fills four description strings for a command row. 0xFF is changed to type 3 before both
        /// the lookup and the switch, so they agree. All parameters start as "N/A", and each case
        /// replaces only the ones that type uses.
        /// </summary>
        private void GetAddtionalDescription(byte type_Byte, byte parameter1_Byte, byte parameter2_Byte, byte parameter3_High_Byte, byte parameter3_Low_Byte, out string type, out string parameter1, out string parameter2, out string parameter3)
        {
            if (type_Byte == 0xFF) { type_Byte = 3; } //命令类型为0xFF时为Single On/Off
            type = Function.GetKeyFunctionDesc("S-Wave", type_Byte);
            parameter1 = "N/A";
            parameter2 = "N/A";
            parameter3 = "N/A";

            switch (type_Byte)
            {
                case 0x00:
                    parameter1 = parameter1_Byte.ToString() + "(Area no.)";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                    break;

                case 0x01:
                    parameter1 = parameter1_Byte.ToString() + "(Area no.)";
                    parameter2 = parameter2_Byte.ToString() + "(Sequence no.)";
                    break;

                case 0x02:
                    parameter1 = parameter1_Byte.ToString() + "(Switch no.)";
                    parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                    break;

                case 0x03:
                    break;

                case 0x04:
                    parameter1 = parameter1_Byte.ToString() + "(Cannel No.)";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    // Parameter 3 is a time in seconds shown without padding; for example, 0x01
                    // and 0x2C give 300 s, shown as "5:0".
                    parameter3 = (((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString()).ToString() + "(Running time(mm:ss))";
                    break;

                case 0x05:
                    parameter1 = "All areas";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                    break;

                case 0x06:
                    parameter1 = "All Channels";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    parameter3 = (((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString()).ToString() + "(Running time(mm:ss))";
                    break;

                case 0x07:
                    parameter1 = parameter1_Byte.ToString() + "(Switch no.)";
                    parameter2 = Function.GetKeyFunctionDesc("Stop On Off", parameter2_Byte) + "(Switch Status)";
                    break;

                case 0x09:
                    parameter1 = Function.GetKeyFunctionDesc("SMS Control", parameter1_Byte);
                    parameter2 = parameter2_Byte.ToString() + "(No.)";
                    break;

                case 0x0A:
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
                            // Values 0 to 30 are shown as Celsius; larger values are shown as
                            // value + 1 in Fahrenheit, so 31 shows as "32F". The same rule is
                            // repeated in the other temperature cases below.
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
                            // For these panel functions, parameter 3 is looked up from the low
                            // byte only.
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
                    parameter3 = (((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString()).ToString() + "(Running time(mm:ss))";
                    break;

                case 0x12:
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
                                case 0x01:
                                    break;

                                case 0x02:
                                    break;

                                case 0x03:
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
                                    switch (parameter3_High_Byte)
                                    { 
                                        case 0x01:
                                            parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                                            break;

                                        case 0x02:
                                            parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
                                            break;

                                        case 0x03:
                                            // Volume is shown as a percentage of the 0 to 79
                                            // range, inverted: low 0 gives 100%, low 79 gives 0%,
                                            // and low 40 gives round(49.4) = 49%.
                                            parameter3 = "VOL: " + Math.Round(((79 - parameter3_Low_Byte) / 79.0) * 100) + "%";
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
        #endregion

        #region S-Wave_Dry Contact
        /// <summary>
        /// Clears all four boxes and sends one request without waiting; the 0x0129 reply ticks the
        /// boxes again. Nothing happens when either ID is zero.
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

        void btnSave_EnableDryContact_Click(object sender, EventArgs e)
        {
            WriteDryContactStatus();
        }

        /// <summary>
        /// Sends the four boxes as 1 for checked and 0 otherwise, in contact order; the 0x012B
        /// reply reports the result.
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
                Variable.udpPackage.addtional[0] = (byte)(chkEnableDryContact1.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[1] = (byte)(chkEnableDryContact2.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[2] = (byte)(chkEnableDryContact3.CheckState == CheckState.Checked ? 1 : 0);
                Variable.udpPackage.addtional[3] = (byte)(chkEnableDryContact4.CheckState == CheckState.Checked ? 1 : 0);

                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Rebuilds the information grid: it clears the rows, resets the counter to 1, and the
        /// 0xD206 reply adds one or two rows per contact. The mode, remark and delay reads loop
        /// over these rows, so this has to run before them.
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
        /// Blanks the mode cells first, then sends one request; the 0xD231 reply fills every row.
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
        /// Sends one request per row: [0] = zero-based contact number, [1] = 0 for an "OFF" row, 1
        /// otherwise. The mechanical switch's ON and OFF rows therefore get separate remarks.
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
                    Variable.udpPackage.addtional[0] = byte.Parse((byte.Parse(dgvr.Cells["colNO"].Value.ToString()) - 1).ToString()); //Dry Contact_NO
                    if (dgvr.Cells["colStatus"].Value.ToString() == "OFF") { Variable.udpPackage.addtional[1] = 0; } else { Variable.udpPackage.addtional[1] = 1; }
                    Variable.udpSocket.Send();
                    Function.Delay(200, false);
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only mechanical-switch rows (type 0) are requested, with a 500 ms wait each, because
        /// only those rows carry a delay; the reply handler resets other rows to "N/A".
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
                    Variable.udpPackage.addtional[0] = byte.Parse((byte.Parse(dgvr.Cells["colNO"].Value.ToString()) - 1).ToString());
                    if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0)  //当类型为MechanicalSwitch时 Mode, Delay N/A
                    {
                        if (dgvr.Cells["colStatus"].Value.ToString() == "OFF") { Variable.udpPackage.addtional[1] = 0; } else { Variable.udpPackage.addtional[1] = 1; }
                        Variable.udpSocket.Send();
                        Function.Delay(500, false);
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
        /// The order matters: the type read rebuilds the rows that the mode, remark, delay and
        /// command reads work on.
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

       
        void dgvDryContactInformation_SelectionChanged(object sender, EventArgs e)
        {
            if (!isScan)
            {
            }
        }

        void dgvDryContactInformation_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// Reads a range of commands for the current contact. [0] = zero-based contact number, [1]
        /// = 1, or 0 for a mechanical switch's OFF row, and [2] = zero-based command number, which
        /// changes on each send. Single types are fixed to command 1. Mechanical and combination
        /// types allow a range, which goes back to 1..3 if it was left at 1..1. Invalid contacts
        /// only clear the list.
        /// </summary>
        private void ReadCommandsOfCurrentDryContact()
        {
            if (dgvDryContactInformation.CurrentRow != null && dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value != null)
            {
                int typeValue = int.Parse(dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value.ToString());
                byte noValue = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                int from = -1;
                int to = -1;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD21C;
                Variable.udpPackage.addtional = new byte[3];
                Variable.udpPackage.addtional[0] = noValue;
                Variable.udpPackage.addtional[1] = 1;

                switch (typeValue)
                {
                    case 0: //MechanicalSwitch
                        string status = dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString();
                        if (status == "OFF") { Variable.udpPackage.addtional[1] = 0; }

                        if (txtCommand_To.Text == "1") { txtCommand_To.Text = "3"; }
                        txtCommand_From.Enabled = true;
                        txtCommand_To.Enabled = true;
                        break;

                    case 1: //Single On
                    case 2: //Single Off
                    case 3: //Single On/Off
                        txtCommand_From.Text = "1";
                        txtCommand_To.Text = "1";
                        txtCommand_From.Enabled = false;
                        txtCommand_To.Enabled = false;
                        break;

                    case 4: //Combination On
                    case 5: //Combination Off
                    case 6: //Combination On/Off
                        if (txtCommand_To.Text == "1") { txtCommand_To.Text = "3"; }
                        txtCommand_From.Enabled = true;
                        txtCommand_To.Enabled = true;
                        break;

                    case 255: //Invalid
                        dgvCommandsOfCurrentDryContact.Rows.Clear();
                        return;
                }

                #region txt输入值特殊情况处理
                // Empty boxes count as 1, and a reversed range is reset to 1..1, so the loop below
                // always sends at least one request.
                if (txtCommand_From.Text == "")
                {
                    txtCommand_From.Text = "1";
                }

                if (txtCommand_To.Text == "")
                {
                    txtCommand_To.Text = "1";
                }

                if (int.Parse(txtCommand_From.Text) > int.Parse(txtCommand_To.Text)) //如果用户输入的数有误, 还原到最开始的设置
                {
                    txtCommand_From.Text = "1";
                    txtCommand_To.Text = "1";
                }
                #endregion

                #region txt框判断批量获取
                from = int.Parse(txtCommand_From.Text);
                to = int.Parse(txtCommand_To.Text);

                dgvCommandsOfCurrentDryContact.Rows.Clear();
                this.Cursor = Cursors.WaitCursor;

                // For example, From 2 and To 4 send command numbers 1, 2 and 3, each followed by a
                // 500 ms wait; the 0xD21D replies add the rows.
                for (int i = from; i <= to; i++)
                {
                    Variable.udpPackage.addtional[2] = (byte)(i - 1);
                    Variable.udpSocket.Send();
                    Function.Delay(500, false);
                }

                this.Cursor = Cursors.Default;
                #endregion
            }
        }

        void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// The button-style check box is toggled before Click is raised, so it is reset to
        /// unchecked after the modal dialog closes. A type change can change how many rows each
        /// contact has, so the whole tab is re-read rather than one column.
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
        /// Mode, remark and delay edits re-read only their own column after the dialog closes.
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
        /// Passes the command grid, the zero-based contact number and the status (0 for "OFF", 1
        /// otherwise) to the settings dialog, then reloads the list so it shows what the device now
        /// holds.
        /// </summary>
        void dgvCommandsOfCurrentDryContact_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (dgvCommandsOfCurrentDryContact.Rows.Count > 0)
                {
                    byte noValue = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                    byte status = byte.Parse((dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1).ToString());

                    frmSWave_Commands_Settings frm = new frmSWave_Commands_Settings(dgvCommandsOfCurrentDryContact, noValue, status);
                    frm.ShowDialog();
                    ReadCommandsOfCurrentDryContact();
                }
            }
        }
        #endregion

        #region 电机
        /// <summary>
        /// No payload; the 0xDC24 reply sets the check box and the time.
        /// </summary>
        private void ReadMotor()
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xDC23;
            Variable.udpPackage.addtional = null;

            Variable.udpSocket.Send();
            Function.Delay(200, false);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Saves immediately on click, using the check state after the toggle: [0] = 1 when
        /// checked, 0 otherwise, and [1] = the maximum time in whole seconds.
        /// </summary>
        void chkMotor_1_2_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xDC25;

            Variable.udpPackage.addtional = new byte[2];
            if (chkMotor_1_2.CheckState == CheckState.Checked)
            {
                Variable.udpPackage.addtional[0] = 0x01;
            }
            else
            {
                Variable.udpPackage.addtional[0] = 0x00;
            }
            Variable.udpPackage.addtional[1] = (byte)nudMotor_1_2.Value;
            Variable.udpSocket.Send();
            Function.Delay(200, false);

            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Device state of one scene row, stored boxed in the row's Tag. The running time is
        /// seconds split into high and low bytes, and onoffStatus holds two relay values of 0 or
        /// 100. Being a struct, each cast from Tag gives a copy of the scalar fields, so handlers
        /// write it back after changing them.
        /// </summary>
        public struct SceneInfo
        {
            public byte sceneNO;
            public string remark;
            public byte runningTime_High;
            public byte runningTime_Low;
            public byte[] onoffStatus;
        }
    }
}
