/*
 * Drives a device configuration form with Channel, Scene and Dry Contact tabs by sending request
 * packets and applying the replies that arrive in _OnDataArrival. Every request fills the shared
 * Variable.udpPackage (subnet, device, operate code, additional bytes) and then calls
 * Variable.udpSocket.Send, so all of those fields must be set before each send. Replies are
 * matched by operate code, and each handler case is numbered one above the code its request sends;
 * for example, the 0xF016 (61462) limit read pairs with case 61463. Scene rows keep their
 * committed values in a SceneInfo struct stored in each row's Tag. The isRead, isScan, modify and
 * dgvr_Saved fields tell handlers whether a bulk read, an edit mode or a pending save is under
 * way. A tab is read when it is selected, provided a nonzero subnet ID and device ID are set.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

#endregion

namespace Products
{
    public partial class frmTrailClick_1D1R : BaseForm_General
    {
        /// <summary>
        /// Builds the controls, then subscribes every handler. The designer part wires no events of
        /// its own, so a control added there does nothing until it is hooked up here.
        /// </summary>
        public frmTrailClick_1D1R()
            : base()
        {
            // InitializeComponent must come first. The control fields are null until it creates
            // them, and every += below would then throw a NullReferenceException.
            InitializeComponent();

            this.Load                         += new EventHandler                 (frmTrailClick_1D1R_Load);

            this.tsmRefresh_Dimmer_LowerLimit.Click += new EventHandler(tsmRefresh_Dimmer_LowerLimit_Click);
            this.tsmRefresh_Dimmer_HigherLimit.Click += new EventHandler(tsmRefresh_Dimmer_HigherLimit_Click);
            this.tsmRefresh_Dimmer_Remark.Click += new EventHandler(tsmRefresh_Dimmer_Remark_Click);
            this.tsmRefresh_Dimmer.Click += new EventHandler(tsmRefresh_Dimmer_Click);
            this.tsmRefresh_Relay_SwitchingOn.Click += new EventHandler(tsmRefresh_Relay_SwitchingOn_Click);
            this.tsmRefresh_Relay_Protection.Click += new EventHandler(tsmRefresh_Relay_Protection_Click);
            this.tsmRefresh_Relay_Remark.Click += new EventHandler(tsmRefresh_Relay_Remark_Click);
            this.tsmRefresh_Relay.Click += new EventHandler(tsmRefresh_Relay_Click);
            this.tsmRefresh_All.Click += new EventHandler(tsmRefresh_All_Click);

            // Each channel save button sends its own request. Any success message comes later from
            // the matching case in _OnDataArrival.
            this.btnSave_LowerLimit_HigherLimit.Click += new EventHandler(btnSave_LowerLimit_HigherLimit_Click);
            this.btnSave_Remark_Dimmer.Click += new EventHandler(btnSave_Remark_Dimmer_Click);
            this.btnSave_SwitchingOn.Click += new EventHandler(btnSave_SwitchingOn_Click);
            this.btnSave_Protection.Click += new EventHandler(btnSave_Protection_Click);
            this.btnSave_Remark_Relay.Click += new EventHandler(btnSave_Remark_Relay_Click);

            this.dgvScene.SelectionChanged += new EventHandler(dgvScene_SelectionChanged);
            this.btnRead_Scene.Click += new EventHandler(btnRead_Scene_Click);

            // Changing the resume choice can itself send a read; see
            // cboScene_Resume_SelectedIndexChanged.
            this.cboScene_Resume.SelectedIndexChanged += new EventHandler(cboScene_Resume_SelectedIndexChanged);
            this.btnSave_Scene_Resume.Click += new EventHandler(btnSave_Scene_Resume_Click);

            // Both scene save buttons share one handler. Whichever button is pressed, it sends the
            // whole scene (running time, intensity and on/off state) in a single request.
            this.btnSave_Scene_Dimmer_Intensity.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            this.btnSave_Scene_Relay_ONOFFStatus.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
            // The numeric box and the scroll bar mirror each other. The two ValueChanged handlers
            // below explain why this does not loop forever.
            this.nudScene_Dimmer_Intensity.ValueChanged += new EventHandler(nudScene_Dimmer_Intensity_ValueChanged);
            this.hsbScene_Dimmer_Intensity.ValueChanged += new EventHandler(hsbScene_Dimmer_Intensity_ValueChanged);            

            this.btnModify_Scene_Remark.Click += new EventHandler(btnModify_Scene_Remark_Click);
            this.btnModify_Scene_RunningTime.Click += new EventHandler(btnModify_Scene_RunningTime_Click);
            this.btnSave_Scene_Modification.Click += new EventHandler(btnSave_Scene_Modification_Click);
            this.btnCancel_Scene_Modification.Click += new EventHandler(btnCancel_Scene_Modification_Click);

            // Both command-range boxes share a key filter from Function.
            // ReadCommandsOfCurrentDryContact still copes with an empty box by putting "1" in it.
            this.txtCommand_From.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Function.OnlyInputFigure);
            this.txtCommand_To.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Function.OnlyInputFigure);
            this.btnSave_EnableDryContact.Click += new EventHandler(btnSave_EnableDryContact_Click);

            this.tsmRefresh_EnableDryContact.Click += new EventHandler(tsmRefresh_EnableDryContact_Click);
            this.tsmRefresh_DryContact_Mode.Click += new EventHandler(tsmRefresh_DryContact_Mode_Click);
            this.tsmRefresh_DryContact_Remark.Click += new EventHandler(tsmRefresh_DryContact_Remark_Click);
            this.tsmRefresh_DryContact_Delay.Click += new EventHandler(tsmRefresh_DryContact_Delay_Click);
            this.tsmRefresh_CommandsOfCurrentDryContact.Click += new EventHandler(tsmRefresh_CommandsOfCurrentDryContact_Click);
            this.tsmRefresh_All_DryContact.Click += new EventHandler(tsmRefresh_All_DryContact_Click);

            this.dgvDryContactInformation.SelectionChanged += new EventHandler(dgvDryContactInformation_SelectionChanged);
            this.dgvDryContactInformation.Click += new EventHandler(dgvDryContactInformation_Click);
            this.btnConfirm.Click += new EventHandler(btnConfirm_Click);
            this.chkType.Click += new EventHandler(chkType_Click);
            this.chkMode.Click += new EventHandler(chkMode_Click);
            this.chkRemark.Click += new EventHandler(chkRemark_Click);
            this.chkDelay.Click += new EventHandler(chkDelay_Click);
            this.dgvCommandsOfCurrentDryContact.CellDoubleClick += new DataGridViewCellEventHandler(dgvCommandsOfCurrentDryContact_CellDoubleClick);

            // CellValueChanged marks edited rows, CellClick opens the running-time picker, and
            // CellLeave hides it again.
            this.dgvScene.CellValueChanged += new DataGridViewCellEventHandler(dgvScene_CellValueChanged);
            this.dgvScene.CellClick += new DataGridViewCellEventHandler(dgvScene_CellClick);
            this.dgvScene.CellLeave += new DataGridViewCellEventHandler(dgvScene_CellLeave);
            this.cboScene_Relay_ONOFFStatus.SelectedIndexChanged += new EventHandler(cboScene_Relay_ONOFFStatus_SelectedIndexChanged);
        }       

      #region User variables

        /// <summary>
        /// Holds the last committed values for one scene row, kept in that row's Tag. Because this
        /// is a struct, unboxing the Tag yields a copy. Every handler therefore casts it out, edits
        /// the copy and assigns it back to Tag; an edit without that write-back is lost.
        /// </summary>
        public struct SceneInfo
        {
            public byte sceneNO;
            public string remark;
            /// <summary>
            /// Running time is one 16-bit count of seconds split into a high and a low byte. For
            /// example, 330 s gives high 1 and low 74, since 1*256 + 74 = 330.
            /// </summary>
            public byte runningTime_High;
            public byte runningTime_Low;
            public byte intensity;
            /// <summary>
            /// Holds 0 for OFF or 100 for ON, which is the combo index times 100. It is sent
            /// unchanged in the save request.
            /// </summary>
            public byte onoffStatus;
        }
        /// <summary>
        /// Form-wide scratch copy reused by every scene handler. It carries nothing from one
        /// handler to the next: each handler reloads it from a row Tag first, except case 61477,
        /// which overwrites every field.
        /// </summary>
        SceneInfo sceneInfo = new SceneInfo();

        /// <summary>
        /// True only while ReadScene is sending requests. During that time the grid, intensity and
        /// on/off handlers skip their work, so rows being filled are not marked modified and their
        /// Tags are not overwritten from the controls.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Scene edit mode: empty, "Scene Remark" or "Scene Running Time". The two Modify buttons
        /// set it, CellClick and the Save button read it, and Cancel clears it. The strings must
        /// match those switch labels exactly.
        /// </summary>
        string modify = string.Empty;

        /// <summary>
        /// A single picker reused as an overlay on whichever running-time cell is clicked.
        /// dgvScene_CellClick positions and parents it, and CellLeave hides it.
        /// </summary>
        DateTimePicker date = new DateTimePicker();

        /// <summary>
        /// The row whose save request (operate code 8) was sent last. Case 9 in _OnDataArrival
        /// applies the reply to this row: on success it commits running_High_Saved and
        /// running_Low_Saved into the Tag, otherwise it marks the row with the error status.
        /// </summary>
        private DataGridViewRow dgvr_Saved = null;
        /// <summary>
        /// Running-time bytes of the last save request, held until the matching reply confirms
        /// them. They reach the Tag only then, so a failed save leaves the old time in the Tag for
        /// Cancel to restore.
        /// </summary>
        private byte running_High_Saved = 0;
        private byte running_Low_Saved = 0;
        
      #endregion

      #region Form event handler

        // Load
        private void frmTrailClick_1D1R_Load(object sender, EventArgs e)
        {            
            // The socket's device type is set before the base initialisation calls below run; this
            // form reads it nowhere else.
            Variable.udpSocket.deviceType = 2000;

            // Initialize
            BaseInit();

            InitDeviceList();

            // Item order is part of the protocol mapping. Index 0 pairs with the 0xFF resume flag
            // and index 1 with 0x01, both in btnSave_Scene_Resume_Click and in case 61522, so
            // reordering these items changes what gets sent.
            this.cboScene_Resume.Items.Add("Resume the same scene as before power off");
            this.cboScene_Resume.Items.Add("Specify Scene NO.");

            // The index doubles as the on/off value: index times 100 gives 0 for OFF and 100 for
            // ON. The Items.Count checks in other handlers keep SelectedIndex from being set
            // before these items exist.
            this.cboScene_Relay_ONOFFStatus.Items.Add("OFF");
            this.cboScene_Relay_ONOFFStatus.Items.Add("ON");
        }

        /// <summary>
        /// Applies one reply from the device, chosen by operate code, to the controls or grid rows.
        /// Each case indexes addtional directly, so it assumes the reply carries at least the bytes
        /// it reads. Most save replies count as successful when the first byte is 0xF8 (248); case
        /// 61465 instead tests for 0x01.
        /// </summary>
        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            // The base implementation runs first, before any case here updates the form.
            base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);

            // Shared accumulators: remark collects one character per byte in the remark cases, and
            // running holds the formatted delay in case 53785.
            string remark = string.Empty;
            string running = string.Empty;

            // Loop index shared by the remark, mode and command cases.
            int i;

            // [Handle following operate code]
            switch (operateCode)
            {
                #region DD - Terminals Settings

                // Read Lower Limit / Higher Limit
                case 61463:
                    // Byte 0 says which limit the reply is for, as in the request: 0 for the lower
                    // limit, anything else for the higher. A value byte of 0xFF falls back to the
                    // box's extreme, which is 0 for the lower limit and 100 for the higher.
                    if (addtional[0] == 0)
                    {
                        nudLowerLimit.Value = (addtional[1] == 0xFF ? 0 : addtional[1]);
                    }
                    else
                    {
                        nudHigherLimit.Value = (addtional[1] == 0xFF ? 100 : addtional[1]);
                    }
                    break;

                // Read Remark
                case 61455:
                    // Remark text starts at byte 1, because byte 0 is the channel selector. Each
                    // byte is decoded on its own and 0xFF bytes are dropped, so "AB" followed by
                    // 0xFF padding yields "AB".
                    for (i = 1; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] == (byte)0xFF) // Remark: <space> --> 0xFF
                        {
                            continue;
                        }

                        remark += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                    }

                    // Trim removes the 0x20 padding that the save handlers write after the text. A
                    // remark saved as "Hall" plus 16 spaces therefore comes back as "Hall".
                    remark = remark.Trim();
                    
                    // Dimmer
                    if (addtional[0] == 0x01)
                    {
                        // Selector 0x01 is the dimmer, as sent by ReadRemark_Dimmer. Every other
                        // value, including the relay's 0x02, goes to the relay branch. The remark
                        // is also copied into the read-only box on the Scene tab.
                        txtRemark_Dimmer.Text       = remark;
                        txtScene_Dimmer_Remark.Text = remark;
                    }
                    // Relay
                    else
                    {
                        txtRemark_Relay.Text       = remark;
                        txtScene_Relay_Remark.Text = remark;
                    }
                    break;

                // Save data
                case 61465:
                    // Here a first byte of 0x01 means success, unlike the 0xF8 used by the other
                    // save replies. btnSave_LowerLimit_HigherLimit_Click sends two requests under
                    // 0xF018 (61464), so this case can run twice for one click.
                    if (addtional[0] == 0x01)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                // Save Remark
                case 61457:
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                // Read Switching On Delay
                case 61518:
                    // The device holds this delay in tenths of a second, so a byte of 25 becomes
                    // 2.5. This is the inverse of the *10 in btnSave_SwitchingOn_Click.
                    nudSwitchingOn.Value = (decimal)(addtional[0] / 10.0);                    
                    break;

                // Read Protection Delay
                case 61504:
                    // Whole minutes, taken byte for byte; the box's maximum is 60.
                    nudProtection.Value = (decimal)(addtional[0]);
                    break;

                // Save Switching On Delay
                case 61520:
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                // Save Protection Delay
                case 61506:
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                // Read Scene Resume Type
                case 61522:
                    // 0xFF means "resume the same scene" (index 0); any other value selects index
                    // 1. When the index actually changes, cboScene_Resume_SelectedIndexChanged
                    // runs. For index 1 it sends the resume-value read that case 61526 answers, so
                    // this one read leads to a second.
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

                // Read Scene Resume Value
                case 61526:
                    // Shows the stored scene number in decimal. When saved, it is parsed back with
                    // byte.TryParse.
                    txtSceneNO.Text = addtional[0].ToString();
                    break;

                // Save Scene Resume
                case 61524:
                    if (addtional[0] == 0xF8)
                    {
                        // With index 1, the resume save is followed by a value save whose own
                        // reply, case 61528, shows the message. The message appears here only for
                        // index 0, so the user sees it once per save.
                        if (cboScene_Resume.SelectedIndex == 0)
                        {
                            MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                // Save Scene Resume Value
                case 61528:
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                #endregion

                #region Scene

                // Save Intensity and OnOffStates
                case 9:
                    // Reply to the scene save (operate code 8). If no row is pending, there is
                    // nothing to update and the reply is ignored.
                    if (dgvr_Saved != null)
                    {
                        if (addtional[0] == 0xF8)
                        {
                            // On success, the sent running time is committed into the row's Tag
                            // and the normal status icon returns. Intensity and on/off are already
                            // in the Tag, put there by their change handlers.
                            sceneInfo = (SceneInfo)dgvr_Saved.Tag;
                            sceneInfo.runningTime_High = running_High_Saved;
                            sceneInfo.runningTime_Low = running_Low_Saved;
                            dgvr_Saved.Tag = sceneInfo;
                            
                            dgvr_Saved.Cells["colScene_Status"].Value = picNormal.Image;
                            dgvr_Saved.Cells["colScene_StatusValue"].Value = 0;                            
                        }
                        else
                        {
                            // On failure the old Tag values stay, and the row is marked with the
                            // error icon and status value 2.
                            dgvr_Saved.Cells["colScene_Status"].Value = picError.Image;
                            dgvr_Saved.Cells["colScene_StatusValue"].Value = 2;
                        }
                    }
                    break;

                // Read Intensity And OnOffStates
                case 1:                    
                    // Finds the row by scene number. The cell holds the boxed byte that case 61477
                    // stored, so the (byte) cast matches. A reply for a scene that has no row is
                    // dropped.
                    foreach (DataGridViewRow dgvr2 in dgvScene.Rows)
                    {
                        if ((byte)dgvr2.Cells["colScene_NO"].Value == addtional[1])
                        {
                            // Bytes 2 and 3 are the running time in seconds, high byte first,
                            // shown as mm:ss. For example, 1 and 44 give 300 s, displayed as
                            // "05:00".
                            dgvr2.Cells["colScene_RunningTime"].Value = (((addtional[2] * 256 + addtional[3]) / 60).ToString("00") + ":" + ((addtional[2] * 256 + addtional[3]) % 60).ToString("00"));
                            // These lines update the shared editors. While isRead is set, the
                            // editors' handlers leave the Tags alone; either way, the Tag is
                            // updated directly below.
                            nudScene_Dimmer_Intensity.Value = addtional[4];
                            if (this.cboScene_Relay_ONOFFStatus.Items.Count > 0)
                            {
                                cboScene_Relay_ONOFFStatus.SelectedIndex = (addtional[5] == 0 ? 0 : 1);
                            }
                            
                            sceneInfo       = (SceneInfo)dgvr2.Tag;
                            sceneInfo.runningTime_High = addtional[2];
                            sceneInfo.runningTime_Low = addtional[3];
                            sceneInfo.intensity       = addtional[4];
                            // Any nonzero on/off byte becomes 100, the value that combo index 1
                            // times 100 produces for ON.
                            sceneInfo.onoffStatus     = (byte)(addtional[5] == 0 ? 0 : 100);
                            dgvr2.Tag = sceneInfo;

                            break;
                        }
                    }                    
                    break;

                // Read Scene Remark
                case 61477:
                    // Byte 1 is the scene number, so the remark text starts at byte 2. As in case
                    // 61455, 0xFF bytes are skipped.
                    for (i = 2; i < lenOfAddtional; i++)
                    {
                        if (addtional[i] == (byte)0xFF)
                        {
                            continue;
                        }

                        remark += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                    }

                    remark = remark.Trim();

                    // Each remark reply appends one row, so ReadScene clears the grid first. The
                    // remark request must come before the running-time request for the same scene,
                    // because that reply (case 1) looks up the row created here.
                    dgvScene.Rows.Add(1);

                    // Scene NO.
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_NO"].Value = addtional[1];

                    // Remark
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Remark"].Value = remark;

                    // Running Time
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_RunningTime"].Value = "";

                    // Modify
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Status"].Value = picNormal.Image;
                    // The row starts as unmodified (status 0), so the later running-time reply and
                    // the selection do not look like user edits.
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_StatusValue"].Value = 0;

                    // Save
                    sceneInfo.sceneNO = addtional[1];
                    // Running time, intensity and on/off start at zero here. The case 1 reply for
                    // the same scene fills them in.
                    sceneInfo.remark = remark;
                    sceneInfo.runningTime_High = 0;
                    sceneInfo.runningTime_Low = 0;
                    sceneInfo.intensity = 0;
                    sceneInfo.onoffStatus = 0;
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Tag = sceneInfo;

                    // Selecting the new row raises SelectionChanged, which does nothing while
                    // isRead is true.
                    dgvScene.Rows[dgvScene.Rows.Count - 1].Selected = true;
                    break;

                #endregion          
      
                #region Dry Contact

                // Read Dry Contact Status
                case 297:
                    // One byte per contact, in checkbox order; only exactly 0x01 counts as
                    // enabled.
                    chkEnableDryContact1.Checked = (addtional[0] == 0x01); 
                    chkEnableDryContact2.Checked = (addtional[1] == 0x01); 
                    chkEnableDryContact3.Checked = (addtional[2] == 0x01); 
                    chkEnableDryContact4.Checked = (addtional[3] == 0x01); 
                    break;

                // Write Dry Contact Status
                case 299:
                    // 248 is 0xF8, the same success byte used by the other save replies.
                    if (addtional[0] == 248)
                    {
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Read Dry Contact Type                
                case 53766:
                    // On success, each byte other than 248 is treated as one contact's type.
                    // GetDryContactType turns it into grid rows, numbering contacts from the row
                    // field that ReadDryContactType resets to 1. That method fills the rows
                    // itself, and its returned text is not used here.
                    if (addtional[0] == 248)
                    {
                        foreach (byte type in addtional)
                        {
                            if (type == 248)
                            {
                                continue;
                            }

                            GetDryContactType(type);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Type failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Read Dry Contact Mode                
                case 53809:
                    if (addtional[0] == 248)
                    {
                        // Byte i is the mode of contact i, counting from 1. Every row with that
                        // number is updated, so both rows of a mechanical switch get the same mode
                        // value.
                        for (i = 1; i < lenOfAddtional; i++)
                        {
                            foreach (DataGridViewRow dgvr2 in dgvDryContactInformation.Rows)
                            {
                                if (int.Parse(dgvr2.Cells["colNO"].Value.ToString()) == i)
                                {
                                    dgvr2.Cells["colMode_Value"].Value = addtional[i];

                                    // Type 0 (mechanical switch) has no mode to show. For other
                                    // types, 0 shows as on/off mode and any other value as dimming
                                    // mode.
                                    if (int.Parse(dgvr2.Cells["colType_Value"].Value.ToString()) == 0)
                                    {
                                        dgvr2.Cells["colMode"].Value = "N/A";
                                    }
                                    else
                                    {
                                        if (addtional[i] == 0)
                                        {
                                            dgvr2.Cells["colMode"].Value = "On/Off Mode";
                                        }
                                        else
                                        {
                                            dgvr2.Cells["colMode"].Value = "Dimming Mode";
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

                // Read Dry Contact Remark
                case 53777:
                    if (addtional[0] == 248)
                    {
                        // Byte 1 is the zero-based contact index, byte 2 is the state (0 for OFF,
                        // 1 otherwise), and the text begins at byte 3.
                        for (i = 3; i < lenOfAddtional; i++)
                        {
                            if (addtional[i] == (byte)0xFF) // Remark: <space> --> 0xFF
                            {
                                continue;
                            }

                            remark += System.Text.Encoding.ASCII.GetString(addtional, i, 1);
                        }

                        remark = remark.Trim();

                        foreach (DataGridViewRow dgvr2 in dgvDryContactInformation.Rows)
                        {
                            // A row must match both the contact number (index + 1) and the state,
                            // because a mechanical switch has an ON row and an OFF row under the
                            // same number. Rows whose status is "N/A" compare as 1, the same value
                            // ReadDryContactRemark sent for them.
                            if (byte.Parse(dgvr2.Cells["colNO"].Value.ToString()) ==
                                addtional[1] + 1)
                            {
                                if (((dgvr2.Cells["colStatus"].Value.ToString() == "OFF" ? (byte)0 : (byte)1)) ==
                                    addtional[2])
                                {
                                    dgvr2.Cells["colRemark"].Value = remark;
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

                // Read Dry Contact Delay                
                case 53785:
                    if (addtional[0] == 248)
                    {
                        // Bytes 3 and 4 are the delay in seconds, high byte first, shown as m:s
                        // without padding. For example, 0 and 75 give "1:15".
                        running = ((addtional[3] * 256 + addtional[4]) / 60).ToString() + ":" + ((addtional[3] * 256 + addtional[4]) % 60).ToString();
                        foreach (DataGridViewRow dgvr2 in dgvDryContactInformation.Rows)
                        {
                            // Only mechanical-switch rows carry a delay. The row matching both
                            // number and ON/OFF state receives the value, and every row of another
                            // type is reset to "N/A" on each reply.
                            if (int.Parse(dgvr2.Cells["colType_Value"].Value.ToString()) == 0)
                            {
                                if (int.Parse(dgvr2.Cells["colNO"].Value.ToString()) ==
                                    addtional[1] + 1)
                                {
                                    if (((dgvr2.Cells["colStatus"].Value.ToString() == "ON" ? (byte)1 : (byte)0)) ==
                                        addtional[2])
                                    {
                                        dgvr2.Cells["colDelay"].Value = running;
                                    }
                                }                                
                            }
                            else
                            {
                                dgvr2.Cells["colDelay"].Value = "N/A";
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Delay failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                // Read Current Dry Contact Commands                
                case 53789:
                    if (addtional[0] == 248)
                    {
                        string typeString       = string.Empty;                        
                        string parameter1String = string.Empty;                        
                        string parameter2String = string.Empty;                        
                        string parameter3String = string.Empty;                        
                        
                        // Byte 3 is the zero-based command index, byte 4 the type, bytes 5 and 6
                        // the target subnet and device, and bytes 7 to 10 the parameters.
                        // GetAddtionalDescription turns them into readable strings.
                        GetAddtionalDescription(addtional[4], addtional[7], addtional[8], addtional[9], addtional[10], out typeString, out parameter1String, out parameter2String, out parameter3String);

                        // Each reply appends one row. ReadCommandsOfCurrentDryContact clears the
                        // grid before it requests the range.
                        dgvCommandsOfCurrentDryContact.Rows.Add(1);                        
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_NO"].Value     = (addtional[3] + 1).ToString();
                        // A 0xFF target ID shows as 0. A type of 0xFF shows as 3, the same
                        // substitution GetAddtionalDescription makes before describing it.
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_SubnetID"].Value = (addtional[5] == 0xFF ? 0x00 : addtional[5]).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_DeviceID"].Value = (addtional[6] == 0xFF ? 0x00 : addtional[6]).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_TypeID"].Value   = (addtional[4] == 0xFF ? 0x03 : addtional[4]).ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Type"].Value     = typeString;
                        // The raw parameter bytes go into the hidden ID columns beside their
                        // readable text.
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1ID"].Value = addtional[7].ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1"].Value = parameter1String;        
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2ID"].Value = addtional[8].ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2"].Value = parameter2String;
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_High"].Value = addtional[9].ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_Low"].Value = addtional[10].ToString();
                        dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3"].Value = parameter3String;
                    }
                    else
                    {
                        MessageBox.Show("Read commands of current Dry Contact failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                #endregion

                #region Scene

                // Save Scene Remark
                case 61479:
                    // Reply to a remark save from btnSave_Scene_Modification_Click. The edited
                    // text in the cell becomes the committed remark in the Tag, and the row
                    // returns to normal status.
                    foreach (DataGridViewRow dgvr2 in dgvScene.Rows)
                    {
                        if ((byte)dgvr2.Cells["colScene_NO"].Value == addtional[1])
                        {
                            sceneInfo = (SceneInfo)dgvr2.Tag;
                            sceneInfo.remark = dgvr2.Cells["colScene_Remark"].Value.ToString();
                            dgvr2.Cells["colScene_Status"].Value = picNormal.Image;
                            dgvr2.Cells["colScene_StatusValue"].Value = 0;
                            dgvr2.Tag = sceneInfo;

                            break;
                        }
                    }
                    break;

                #endregion

                default:
                    break;
            }
        }
              
        // Selected Index Changed - for tabpage
        protected override void tbcDevice_SelectedIndexChanged(object sender, EventArgs e)
        {            
            // Resizes the form to fit the chosen tab before the base handler runs. For any other
            // tab name the size is left as it is here.
            switch (tbcDevice.SelectedTab.Name)
            {
                case "tpChannel":
                    ChangeFormSize(new Size(597, 342));
                    break;

                case "tpScene":
                    ChangeFormSize(new Size(1010, 341));
                    break;

                case "tpDryContact":
                    ChangeFormSize(new Size(1164, 485));
                    break;

                default:
                    break;
            }

            base.tbcDevice_SelectedIndexChanged(sender, e);

            // Reads run only after a device has been chosen, meaning the subnet ID and device ID
            // are both nonzero. The Channel tab re-reads on every visit. The Scene tab and the
            // dry-contact details read only while their grids are empty, so returning to them
            // keeps earlier results and local edits.
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                switch (tbcDevice.SelectedTab.Name)
                {
                    // Channel
                    case "tpChannel":
                        ReadAll_Channel();
                        break;

                    // Scene
                    case "tpScene":
                        if (dgvScene.Rows.Count == 0)
                        {
                            ReadAll_Scene();
                        }
                        break;

                    // Dry Contact
                    case "tpDryContact":
                        // The enable flags are refreshed on every visit. ReadAll requests them
                        // too, so the first visit sends that request twice.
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

      #endregion

        /// <summary>
        /// Writes the chosen on/off state into the current row's Tag as 0 or 100, unless a read is
        /// filling the controls. The value reaches the device only when a scene save button is
        /// pressed.
        /// </summary>
        private void cboScene_Relay_ONOFFStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.onoffStatus = (byte)(cboScene_Relay_ONOFFStatus.SelectedIndex * 100);
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }

        /// <summary>
        /// Hides the picker when focus leaves a cell. Its value has already gone into the cell
        /// through date_ValueChanged.
        /// </summary>
        private void dgvScene_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            date.Visible = false;
        }

        /// <summary>
        /// Acts only in running-time edit mode, only on data rows (RowIndex -1 is the header), and
        /// only in column 2, colScene_RunningTime. There it lays the picker over the clicked cell's
        /// rectangle and shows mm:ss with up/down arrows.
        /// </summary>
        private void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Rectangle rect;
            
            rect = dgvScene.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

            switch (modify)
            {
                case "Scene Running Time":
                    if (e.ColumnIndex == 2 && e.RowIndex != -1)
                    {
                        date.Top = rect.Top + 1;
                        date.Left = rect.Left;                        
                        date.Height = rect.Height;
                        date.Width = rect.Width;
                        // Parenting the picker to the grid lets the grid-relative rectangle place
                        // it directly over the cell.
                        date.Parent = dgvScene;

                        date.Format = DateTimePickerFormat.Custom;
                        date.CustomFormat = "mm:ss";                        
                        date.ShowUpDown = true;
                        date.Visible = true;
                        // The cell holds "mm:ss", so prefixing "00:" parses it as
                        // hours:minutes:seconds. For example, "05:00" becomes 00:05:00, which the
                        // mm:ss picker shows as 05:00.
                        // An empty cell, or one past 59:59, starts the picker at 00:00.
                        DateTime parsedTime;
                        date.Value = DateTime.TryParse("00:" + Convert.ToString(dgvScene.CurrentCell.Value), out parsedTime) ? parsedTime : DateTime.Today;
                        date.ValueChanged += new EventHandler(date_ValueChanged);
                        // Calling the handler directly writes the picker's starting value into the
                        // cell, so an empty cell shows 00:00 at once.
                        date_ValueChanged(null, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes only the minutes and seconds back, as "mm:ss". The picker's hours are ignored, so
        /// a running time entered here can be at most 59:59.
        /// </summary>
        private void date_ValueChanged(object sender, EventArgs e)
        {
            dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value = (date.Value.Minute.ToString("00") + ":" + date.Value.Second.ToString("00"));
        }

        /// <summary>
        /// Outside a read, any edit to the remark (column 1) or running time (column 2) marks the
        /// row as modified. The save loops send only rows whose status value is above 0.
        /// </summary>
        private void dgvScene_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!isRead)
            {
                if (e.RowIndex != -1 && (e.ColumnIndex == 1 || e.ColumnIndex == 2))
                {
                    dgvScene.Rows[e.RowIndex].Cells["colScene_Status"].Value      = picModify.Image;
                    dgvScene.Rows[e.RowIndex].Cells["colScene_StatusValue"].Value = 1; // 0: Normal; 1:Waiting for modify; 2: Error
                }
            }
        }

        /// <summary>
        /// Leaves edit mode and discards edits. Every row's remark and running time are rebuilt
        /// from its Tag, so only values confirmed by a device reply survive.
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

            foreach (DataGridViewRow dgvr in dgvScene.Rows)
            {
                sceneInfo                         = (SceneInfo)dgvr.Tag;
                dgvr.Cells["colScene_Remark"].Value        = sceneInfo.remark;
                // The running time is rebuilt from the two Tag bytes. For example, high 0 and low
                // 90 give 90 s, shown as "01:30".
                dgvr.Cells["colScene_RunningTime"].Value   = (((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) / 60).ToString("00") + ":" + ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) % 60).ToString("00"));
                dgvr.Cells["colScene_Status"].Value        = picNormal.Image;
                dgvr.Cells["colScene_StatusValue"].Value   = 0;
            }

            if (dgvScene.CurrentRow != null)
            {
                sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                nudScene_Dimmer_Intensity.Value = sceneInfo.intensity;
                // Reloads intensity and on/off from the current row's Tag: 0 gives index 0 (OFF)
                // and 100 gives index 1 (ON).
                this.cboScene_Relay_ONOFFStatus.SelectedIndex = (sceneInfo.onoffStatus / 100);
            }
        }

        /// <summary>
        /// Sends every modified row for the active edit mode, one request at a time, then restores
        /// the Modify buttons. Rows stay in modified status until their replies (case 61479 or case
        /// 9) reset them.
        /// </summary>
        private void btnSave_Scene_Modification_Click(object sender, EventArgs e)
        {
            // Every scene request in this form addresses sub scene 1.
            byte subSceneNO = 1;
            byte sceneNO = 0;            
            DataGridViewRow dgvr;

            switch (modify)
            {
                case "Scene Remark":
                    this.Cursor = Cursors.WaitCursor;

                    foreach (DataGridViewRow dgvr2 in dgvScene.Rows)
                    {
                        dgvr = dgvr2;

                        sceneNO = (byte)dgvr.Cells["colScene_NO"].Value;
                        // Only rows with status value 1 or 2 (modified or failed) are sent.
                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            string remark = dgvr.Cells["colScene_Remark"].Value.ToString().Trim();
                            
                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 0xF026;
                            // The package is 22 bytes: sub scene, scene number, then 20 remark
                            // bytes prefilled with 0x20. A shorter remark is therefore padded with
                            // spaces, for example "Hall" plus 16 spaces.
                            Variable.udpPackage.addtional = new byte[22];
                            Variable.udpPackage.addtional[0] = subSceneNO;
                            Variable.udpPackage.addtional[1] = sceneNO;
                            for (int i = 0x02; i < 0x16; i++)
                            {
                                Variable.udpPackage.addtional[i] = 0x20; // 0x20: space
                            }

                            byte[] array_Byte_Remark = Encoding.ASCII.GetBytes(remark.Trim()); // Length: 20bytes, unused bytes fill with 0x20
                            // Array.Copy writes the ASCII bytes starting at offset 2. The column's
                            // 20-character input limit keeps the text within the 20 slots.
                            Array.Copy(array_Byte_Remark, 0, Variable.udpPackage.addtional, 2, array_Byte_Remark.Length);
                            
                            Variable.udpSocket.Send();
                            Function.Delay(200);
                        }
                    }

                    this.Cursor = Cursors.Default;

                    this.btnModify_Scene_Remark.Enabled = true;
                    this.btnModify_Scene_RunningTime.Enabled = true;
                    this.btnModify_Scene_Remark.Visible = true;
                    this.btnModify_Scene_RunningTime.Visible = true;
                    this.btnSave_Scene_Modification.Visible = false;
                    this.btnCancel_Scene_Modification.Visible = false;
                    this.dgvScene.Columns["colScene_Remark"].ReadOnly = true;
                    break;

                case "Scene Running Time":
                    // The mode is cleared first, so CellClick no longer opens the picker once the
                    // save has started.
                    modify = string.Empty;
                    this.Cursor = Cursors.WaitCursor;
                    
                    // Cleared before the first request goes out, so a case 9 reply arriving before
                    // then finds no row from an earlier save.
                    dgvr_Saved = null;

                    foreach (DataGridViewRow dgvr2 in dgvScene.Rows)
                    {
                        dgvr = dgvr2;

                        if ((int)dgvr.Cells["colScene_StatusValue"].Value > 0)
                        {
                            // Turning Selected off and then on raises SelectionChanged for this
                            // row, even when it is already selected.
                            dgvr.Selected = false;
                            dgvr.Selected = true;
                            dgvr_Saved = dgvr;
                            
                            sceneInfo = (SceneInfo)dgvr.Tag;

                            sceneNO = sceneInfo.sceneNO;
                            // Intensity and on/off come from the Tag, where their change handlers
                            // stored them; only the running time is taken from the edited cell.
                            byte intensity = sceneInfo.intensity;
                            byte onoffStatus = sceneInfo.onoffStatus;
                            string runningTime = (dgvr.Cells["colScene_RunningTime"].Value == null ? "00:00" : dgvr.Cells["colScene_RunningTime"].Value.ToString());
                            string[] times = runningTime.Split(':');
                            // The cell reads "mm:ss". For example, "05:30" gives 5*60 + 30 = 330
                            // s, which splits into high 1 and low 74.
                            int total = (int.Parse(times[0]) * 60) + (int.Parse(times[1]));
                            byte running_High = (byte)(total / 256);
                            byte running_Low = (byte)(total % 256);

                            // Kept for the case 9 reply, which commits them to dgvr_Saved's Tag.
                            // Each new row overwrites both this pair and dgvr_Saved.
                            running_High_Saved = running_High;
                            running_Low_Saved = running_Low;

                            Variable.udpPackage.subnetID = Variable.subnetID;
                            Variable.udpPackage.deviceID = Variable.deviceID;
                            Variable.udpPackage.operateCode = 8;
                            Variable.udpPackage.addtional = new byte[6];
                            Variable.udpPackage.addtional[0] = subSceneNO;
                            Variable.udpPackage.addtional[1] = sceneNO;
                            Variable.udpPackage.addtional[2] = running_High;
                            Variable.udpPackage.addtional[3] = running_Low;                            
                            Variable.udpPackage.addtional[4] = intensity;
                            Variable.udpPackage.addtional[5] = onoffStatus;
                            Variable.udpSocket.Send();
                            Function.Delay(300);
                        }
                    }

                    this.btnModify_Scene_Remark.Enabled = true;
                    this.btnModify_Scene_RunningTime.Enabled = true;
                    this.btnModify_Scene_Remark.Visible = true;
                    this.btnModify_Scene_RunningTime.Visible = true;
                    this.btnSave_Scene_Modification.Visible = false;
                    this.btnCancel_Scene_Modification.Visible = false;

                    this.Cursor = Cursors.Default;
                    break;
            }
        }

        /// <summary>
        /// Enters running-time edit mode. The other Modify button is disabled, this one is hidden,
        /// and Save then Cancel take its place with a 6-pixel gap. Times are then edited through
        /// the picker in dgvScene_CellClick, not by typing.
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
        /// Enters remark edit mode in the same way and unlocks the remark column for typing. Cancel
        /// or Save locks it again.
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
        /// The scroll bar's Maximum is 109. With the default LargeChange of 10, the user can reach
        /// at most 100, which matches the numeric box's default maximum.
        /// </summary>
        private void hsbScene_Dimmer_Intensity_ValueChanged(object sender, EventArgs e)
        {
            this.nudScene_Dimmer_Intensity.Value = hsbScene_Dimmer_Intensity.Value;
        }

        /// <summary>
        /// Copies the numeric box's value to the scroll bar and stores the new intensity in the
        /// current row's Tag. The two handlers do not loop forever, because each control raises
        /// ValueChanged only when its value actually changes. During a read, nothing is stored.
        /// </summary>
        private void nudScene_Dimmer_Intensity_ValueChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                hsbScene_Dimmer_Intensity.Value = (int)nudScene_Dimmer_Intensity.Value;

                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    sceneInfo.intensity = (byte)nudScene_Dimmer_Intensity.Value;
                    dgvScene.CurrentRow.Tag = sceneInfo;
                }
            }
        }        

        /// <summary>
        /// Sends the current row's whole scene with operate code 8. The running time comes from the
        /// cell (an empty cell counts as 00:00), the intensity from the box and the on/off state
        /// from the combo. The row and the running-time bytes are held in dgvr_Saved and
        /// running_*_Saved for the case 9 reply.
        /// </summary>
        private void btnSave_Scene_Intensity_ONOFFStatus_Click(object sender, EventArgs e)
        {
            if (dgvScene.CurrentRow != null)
            {
                dgvr_Saved = dgvScene.CurrentRow;
                
                byte subSceneNO = 1;
                // The scene number comes from the visible cell, which case 61477 filled from the
                // device reply.
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                byte intensity = (byte)nudScene_Dimmer_Intensity.Value;
                // Combo index 0 or 1 becomes 0 or 100.
                byte onoffStatus = (byte)(cboScene_Relay_ONOFFStatus.SelectedIndex * 100);
                string runningTime = string.IsNullOrEmpty(Convert.ToString(dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value)) ? "00:00" : dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value.ToString();
                string[] times = runningTime.Split(':');
                int total = (int.Parse(times[0]) * 60) + (int.Parse(times[1]));
                byte running_High = (byte)(total / 256);
                byte running_Low = (byte)(total % 256);
                running_High_Saved = running_High;
                running_Low_Saved = running_Low;

                this.Cursor = Cursors.WaitCursor;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0x0008;
                Variable.udpPackage.addtional = new byte[6];
                Variable.udpPackage.addtional[0] = subSceneNO;
                Variable.udpPackage.addtional[1] = sceneNO;
                Variable.udpPackage.addtional[2] = running_High;
                Variable.udpPackage.addtional[3] = running_Low;
                Variable.udpPackage.addtional[4] = intensity;
                Variable.udpPackage.addtional[5] = onoffStatus;
                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the power-on resume choice in one or two requests. First it sends 61523 with 0xFF
        /// (same scene as before) or 0x01 (a specified scene). In the specified case it then sends
        /// 61527 with the scene number.
        /// </summary>
        private void btnSave_Scene_Resume_Click(object sender, EventArgs e)
        {
            byte resumeSceneNO = 0;
            // With index 0 the box reads "N/A", so its text is validated only for index 1.
            // TryParse rejects anything outside 0 to 255, such as "256" or "-1", before any
            // request is sent.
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
            Function.Delay(200);

            if (cboScene_Resume.SelectedIndex == 1)
            {                
                Variable.udpPackage.operateCode = 61527;
                Variable.udpPackage.addtional = new byte[1];
                // This is only reached for index 1, where the box is editable. Its text was
                // checked to be a number from 0 to 255 before the first request was sent.
                Variable.udpPackage.addtional[0] = resumeSceneNO;
                Variable.udpSocket.Send();
                Function.Delay(200);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Index 0 locks the box and shows "N/A". Index 1 asks the device for the stored scene
        /// number (answered in case 61526) and unlocks the box for editing.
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
                this.ReadScene_ResumeValue();
                this.txtSceneNO.ReadOnly = false;
                this.txtSceneNO.BackColor = Color.FromKnownColor(KnownColor.Window);
            }
        }

        private void btnRead_Scene_Click(object sender, EventArgs e)
        {
            ReadScene();
        }

        /// <summary>
        /// Unless a read is running, loads the selected row's intensity and on/off state into the
        /// editors. Scene 0 cannot be edited, so its intensity and on/off controls and their save
        /// buttons are disabled.
        /// </summary>
        private void dgvScene_SelectionChanged(object sender, EventArgs e)
        {
            if (!isRead)
            {
                byte sceneNO = (byte)dgvScene.CurrentRow.Cells["colScene_NO"].Value;
                if (sceneNO == 0x00)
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

                if (dgvScene.CurrentRow != null)
                {
                    sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
                    // Setting these values raises the ValueChanged and SelectedIndexChanged
                    // handlers, which write the same values back into the same Tag.
                    nudScene_Dimmer_Intensity.Value = sceneInfo.intensity;
                    if (this.cboScene_Relay_ONOFFStatus.Items.Count > 0)
                    {
                        this.cboScene_Relay_ONOFFStatus.SelectedIndex = (sceneInfo.onoffStatus == 0 ? 0 : 1); // 0: OFF; 100: ON
                    }
                }
            }
        }

        #region Channel

        /// <summary>
        /// Requests the lower limit with operate code 0xF016 (61462) and selector 0. Case 61463
        /// reads the selector back to decide which box to fill.
        /// </summary>
        private void ReadLowerLimit()
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF016;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 0x00; // Lower Limit
            Variable.udpSocket.Send();
            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same request as ReadLowerLimit but with selector 1; the reply fills nudHigherLimit.
        /// </summary>
        private void ReadHigherLimit()
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF016;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 0x01; // Higher Limit
            Variable.udpSocket.Send();
            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Remark read with selector 0x01. Case 61455 fills the dimmer remark boxes on both the
        /// Channel tab and the Scene tab.
        /// </summary>
        private void ReadRemark_Dimmer()
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF00E;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 0x01; // Dimmer
            Variable.udpSocket.Send();
            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// This read and ReadProtection send no additional bytes. addtional is set to null so that
        /// bytes from the previous request are not sent again.
        /// </summary>
        private void ReadSwitchingOn()
        {
            this.Cursor = Cursors.WaitCursor;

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

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF03F;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same remark read with selector 0x02. In the reply, any selector other than 0x01 fills
        /// the relay boxes.
        /// </summary>
        private void ReadRemark_Relay()
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF00E;
            Variable.udpPackage.addtional = new byte[1];
            Variable.udpPackage.addtional[0] = 0x02; // Relay
            Variable.udpSocket.Send();
            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs the three dimmer reads one after another. Each read fills and sends the shared
        /// package, so they must run in sequence rather than interleave.
        /// </summary>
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
        /// The same six requests as ReadAll_Dimmer followed by ReadAll_Relay, written out in order.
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
        /// The context-menu entries map one-to-one onto the read methods above.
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
        /// Sends both limits with operate code 0xF018. First it sends selector 0 with the lower
        /// value; then, reusing the same two-byte array, selector 1 with the higher value. The byte
        /// casts take the boxes' whole values, which lie between 0 and 100.
        /// </summary>
        private void btnSave_LowerLimit_HigherLimit_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF018;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 0x00; // Lower Limit
            Variable.udpPackage.addtional[1] = (byte)nudLowerLimit.Value;
            Variable.udpSocket.Send();
            Function.Delay(200);

            // Only the two bytes change; the subnet, device and operate code stay as set for the
            // first send.
            Variable.udpPackage.addtional[0] = 0x01; // Higher Limit
            Variable.udpPackage.addtional[1] = (byte)nudHigherLimit.Value;
            Variable.udpSocket.Send();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes the dimmer remark as 21 bytes: selector 0x01, then 20 bytes prefilled with 0x20
        /// and overwritten from offset 1 by the ASCII text. Encoding.ASCII sends any non-ASCII
        /// character as '?'. The text box's MaxLength of 20 keeps the text within the slots.
        /// </summary>
        private void btnSave_Remark_Dimmer_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 0x01; // Dimmer

            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20; // 0x20: space
            }

            byte[] array_Byte_Remark = Encoding.ASCII.GetBytes(this.txtRemark_Dimmer.Text.Trim()); // Length: 20bytes, unused bytes fill with 0x20
            Array.Copy(array_Byte_Remark, 0, Variable.udpPackage.addtional, 1, array_Byte_Remark.Length);
            Variable.udpSocket.Send();
        }

        private void btnSave_SwitchingOn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF04F;
            Variable.udpPackage.addtional = new byte[1];
            // Sent in tenths of a second, so 2.5 s becomes 25. The box allows at most 25 with one
            // decimal place, so the largest byte sent is 250.
            Variable.udpPackage.addtional[0] = (byte)(this.nudSwitchingOn.Value * 10);
            Variable.udpSocket.Send();
            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        private void btnSave_Protection_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF041;
            Variable.udpPackage.addtional = new byte[1];
            // Whole minutes, up to the box's maximum of 60.
            Variable.udpPackage.addtional[0] = (byte)(this.nudProtection.Value);
            Variable.udpSocket.Send();
            Function.Delay(200);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same layout as the dimmer remark, but with selector 0x02.
        /// </summary>
        private void btnSave_Remark_Relay_Click(object sender, EventArgs e)
        {
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[21];
            Variable.udpPackage.operateCode = 0xF010;
            Variable.udpPackage.addtional[0] = 0x02; // Relay

            for (int i = 1; i < 21; i++)
            {
                Variable.udpPackage.addtional[i] = 0x20; // space
            }

            byte[] array_Byte_Remark = Encoding.ASCII.GetBytes(this.txtRemark_Relay.Text.Trim()); // Length: 20bytes, unused bytes fill with 0x20
            Array.Copy(array_Byte_Remark, 0, Variable.udpPackage.addtional, 1, array_Byte_Remark.Length);
            Variable.udpSocket.Send();
        }

      #endregion

        #region Scene        

        /// <summary>
        /// Reads the resume setting, the scene rows, then both channel remarks. The remark replies
        /// also fill the read-only remark boxes on the Scene tab.
        /// </summary>
        private void ReadAll_Scene()
        {
            ReadScene_Resume();

            ReadScene();
            
            ReadRemark_Dimmer();

            ReadRemark_Relay();
        }

        /// <summary>
        /// Rebuilds the scene grid for the From..To range, with both ends included. For example,
        /// From 0 and To 3 send eight requests: a remark read and a running-time read for each of
        /// scenes 0 to 3. If From is above To, the loop sends nothing and the grid stays empty.
        /// </summary>
        private void ReadScene()
        {
            // Set for the whole loop, so the handlers triggered as rows fill neither mark them
            // modified nor copy control values into their Tags.
            isRead = true;
            
            dgvScene.Rows.Clear();

            // Both boxes have a maximum of 12, which keeps the byte counter far from 255. At 255,
            // scene++ would wrap to 0 and the loop would never end.
            for (byte scene = (byte)this.nudSceneNO_From.Value; scene <= (byte)this.nudSceneNO_To.Value; scene++)
            {
                ReadScene_Remark(scene);
                ReadScene_RunningTime(scene);
            }

            isRead = false;

            // Row 0 is deselected and reselected after isRead is cleared. This raises
            // SelectionChanged for it, which loads its intensity and on/off state into the
            // editors.
            if (dgvScene.Rows.Count > 0)
            {
                dgvScene.Rows[0].Selected = false;
                dgvScene.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Requests one scene's remark with operate code 0xF024 (61476) for sub scene 1. Case 61477
        /// appends the row.
        /// </summary>
        private void ReadScene_Remark(byte sceneNO)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xF024;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 0x01; // Sub Scene NO.
            Variable.udpPackage.addtional[1] = sceneNO; // Scene NO.
            Variable.udpSocket.Send();

            Function.Delay(300);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Requests one scene's running time, intensity and on/off state with operate code 0. Case
        /// 1 fills the row that the remark reply created.
        /// </summary>
        private void ReadScene_RunningTime(byte sceneNO)
        {
            this.Cursor = Cursors.WaitCursor;

            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0x0000;
            Variable.udpPackage.addtional = new byte[2];
            Variable.udpPackage.addtional[0] = 0x01; // Sub Scene NO.
            Variable.udpPackage.addtional[1] = sceneNO; // Scene NO.
            Variable.udpSocket.Send();

            Function.Delay(300);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 0xF051 (61521) asks for the resume type; case 61522 selects the matching combo item.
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
        /// 0xF055 (61525) asks for the resume scene number; case 61526 writes it into txtSceneNO.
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
      
      #region Dry Contact

        /// <summary>
        /// Adds the grid rows for one contact whose type byte came from case 53766, and returns the
        /// type's name, or an empty string for an unlisted byte. A mechanical switch (0) gets two
        /// rows, ON and OFF, under the same number, since remark, delay and command requests
        /// address it per state. Every other type gets one row, with status and delay "N/A". For
        /// example, types 0 then 3 give rows 1/ON, 1/OFF and 2/N/A.
        /// </summary>
        private string GetDryContactType(byte type)
        {
            string result = string.Empty;

            switch (type)
            {
                case 0x00: result = "Mechanical Switch"; break;
                case 0x01: result = "Single On"; break;
                case 0x02: result = "Single Off"; break;
                case 0x03: result = "Single On/Off"; break;
                case 0x04: result = "Combination On"; break;
                case 0x05: result = "Combination Off"; break;
                case 0x06: result = "Combination On/Off"; break;
                case 0xFF: result = "Invalid"; break;
            }            

            // Mechanical Switch
            if (type == 0x00)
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

            // row is the next contact number. ReadDryContactType resets it to 1 before sending the
            // type request.
            row++;

            return result;
        }

        /// <summary>
        /// Turns a command's type byte and parameter bytes into display text for the command grid.
        /// Type 0xFF is shown as type 3. Every parameter starts as "N/A" and only the slots a type
        /// uses are replaced, so type 0x03, for example, shows just its type name.
        /// </summary>
        private void GetAddtionalDescription(byte type_Byte, byte parameter1_Byte, byte parameter2_Byte, byte parameter3_High_Byte, byte parameter3_Low_Byte, out string type, out string parameter1, out string parameter2, out string parameter3)
        {
            if (type_Byte == 0xFF)
            {
                type_Byte = 0x03;
            }

            // The names come from Function.GetKeyFunctionDesc lookup tables keyed by a category
            // string. This method only picks the category and appends the unit in parentheses.
            type = Function.GetKeyFunctionDesc("S-Wave", type_Byte);
            parameter1 = "N/A";
            parameter2 = "N/A";
            parameter3 = "N/A";

            switch (type_Byte)
            {
                // 0x00 : Single Scene Control ON
                case 0x00:
                    parameter1 = parameter1_Byte.ToString() + "(Area no.)";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                    break;
                
                // 0x01 : Single Sequence Control ON
                case 0x01:
                    parameter1 = parameter1_Byte.ToString() + "(Area no.)";
                    parameter2 = parameter2_Byte.ToString() + "(Sequence no.)";
                    break;
                
                // 0x02 : Single On/Off Control
                case 0x02:
                    parameter1 = parameter1_Byte.ToString() + "(Switch no.)";
                    parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                    break;
                
                // 0x03 : Single On/Off Status Control
                case 0x03:
                    break;
                
                // 0x04 : Channel Intensity Operate
                case 0x04:
                    parameter1 = parameter1_Byte.ToString() + "(Cannel No.)";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    // Parameter 3 is a duration in seconds built from the high and low bytes,
                    // shown as m:s without padding. For example, 1 and 44 give 300 s, shown as
                    // "5:0".
                    parameter3 = (
                        ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" +
                        ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString())
                        .ToString() + "(Running time(mm:ss))";
                    break;
                
                // 0x05 : All Areas Scene Control ON
                case 0x05:
                    parameter1 = "All areas";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                    break;
                
                // 0x06 : All Channels Intensity Operate
                case 0x06:
                    parameter1 = "All Channels";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    parameter3 = (
                        ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" +
                        ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString())
                        .ToString() + "(Running time(mm:ss))";                    
                    break;
                
                // 0x07 : Stop Single On/Off Status
                case 0x07:
                    parameter1 = parameter1_Byte.ToString() + "(Switch no.)";
                    parameter2 = Function.GetKeyFunctionDesc("Stop On Off", parameter2_Byte) + "(Switch Status)";
                    break;
                
                // 0x09 : SMS Control Operate
                case 0x09:
                    parameter1 = Function.GetKeyFunctionDesc("SMS Control", parameter1_Byte);
                    parameter2 = parameter2_Byte.ToString() + "(No.)";
                    break;
                
                // 0x0A : Panel Control Operate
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
                            // Temperatures from 0 to 30 read as Celsius. Anything higher is shown
                            // as Fahrenheit after adding 1, so 31 becomes "32F".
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
                            // Cases 0x0F to 0x12 show the raw second parameter and a valid/invalid
                            // flag taken from the low byte of parameter 3.
                            parameter2 = parameter2_Byte.ToString();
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
                    // Type 0x0D shows the raw first parameter and the running time, with no second
                    // parameter.
                    parameter3 = (
                        ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" +
                        ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString())
                        .ToString() + "(Running time(mm:ss))";
                    break;
                // 0x12: 2-zone Music Control
                case 0x12:
                    parameter1 = Function.GetKeyFunctionDesc("Zone-Audio 2", parameter1_Byte);

                    switch (parameter1_Byte)
                    {
                        // 0x01: Source Control
                        case 0x01:
                            parameter2 = Function.GetKeyFunctionDesc("Source Control", parameter2_Byte);
                            break;

                        // 0x02: Play mode
                        case 0x02:
                            parameter2 = Function.GetKeyFunctionDesc("Play Mode", parameter2_Byte);
                            break;

                        // 0x03: Play List
                        case 0x03:
                            parameter2 = Function.GetKeyFunctionDesc("Play List/Radio Channel", parameter2_Byte);

                            switch (parameter2_Byte)
                            {
                                case 0x01:
                                    break;
                                case 0x02:
                                    break;
                                case 0x03:
                                    // For list entries 0x03 and 0x06, the two parameter-3 bytes
                                    // form one number; for example, high 1 and low 4 give 260.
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

                        // 0x04: Play Control
                        case 0x04:
                            parameter2 = Function.GetKeyFunctionDesc("Play Control", parameter2_Byte);
                            break;

                        // 0x05: Volume Control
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
                                            // Volume byte 0 is the loudest. The percentage is (79
                                            // - low) / 79 times 100, rounded, so 0 gives 100%, 40
                                            // gives 49% and 79 gives 0%.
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

                        // 0x06: Brightness
                        case 0x06:
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Unchecks all four boxes before asking, so they stay unchecked unless case 297 answers.
        /// Like the other dry-contact methods, it does nothing until a device has been chosen.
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
        /// Sends all four enable flags in one request, 1 for a checked box and 0 otherwise. Case
        /// 299 reports success or failure.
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
                Variable.udpPackage.addtional[0] = (byte)((chkEnableDryContact1.CheckState == CheckState.Checked) ? 1 : 0);
                Variable.udpPackage.addtional[1] = (byte)((chkEnableDryContact2.CheckState == CheckState.Checked) ? 1 : 0);
                Variable.udpPackage.addtional[2] = (byte)((chkEnableDryContact3.CheckState == CheckState.Checked) ? 1 : 0);
                Variable.udpPackage.addtional[3] = (byte)((chkEnableDryContact4.CheckState == CheckState.Checked) ? 1 : 0);
                Variable.udpSocket.Send();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Starts a fresh contact list. Numbering restarts at 1 and the grid is emptied before the
        /// type request, whose reply (case 53766) adds the rows. isScan is set meanwhile, so grid
        /// clicks do not request commands for rows that are being rebuilt.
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
        /// Blanks the mode column first, so a missing reply leaves it empty rather than showing old
        /// values; case 53809 refills it.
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
        /// Sends one remark request per grid row. Each request addresses a contact by its
        /// zero-based index (number - 1) and its state (0 for an OFF row, 1 for ON or N/A). A
        /// mechanical switch therefore gets two requests, one per state.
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

        /// <summary>
        /// Sends a delay request only for mechanical-switch rows, one per state, using the same
        /// index and state encoding as ReadDryContactRemark. Case 53785 fills the matching row and
        /// marks every row of another type "N/A".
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
        /// A full refresh in dependency order. The type read must come first, because it rebuilds
        /// the rows that the mode, remark, delay and command reads address.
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
        /// A click on the contact grid reloads the command list for the row that is now current,
        /// except while the type read is rebuilding the grid.
        /// </summary>
        private void dgvDryContactInformation_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// Requests the commands in the From..To range for the current contact and rebuilds the
        /// command grid from the replies. The contact type sets the range rules. Single types (1 to
        /// 3) are fixed to command 1. Mechanical and combination types (0 and 4 to 6) use the
        /// boxes, with a To of "1" widened to "3". An invalid type (255) just clears the grid.
        /// </summary>
        private void ReadCommandsOfCurrentDryContact()
        {
            if (dgvDryContactInformation.CurrentRow != null &&
                dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value != null)
            {
                int type_value = int.Parse(dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value.ToString());
                // Zero-based contact index: number 1 becomes byte 0.
                byte dryContactNO = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                int from = -1;
                int to = -1;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD21C;
                Variable.udpPackage.addtional = new byte[3];
                Variable.udpPackage.addtional[0] = dryContactNO;
                // The state byte defaults to 1. Only a mechanical switch's OFF row sends 0,
                // matching how the remark and delay reads address states.
                Variable.udpPackage.addtional[1] = 0x01;

                switch (type_value)
                {
                    // Mechanical Switch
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

                    // Single On
                    // Single Off
                    // Single On/Off
                    case 1:
                    case 2:
                    case 3:
                        txtCommand_From.Text = "1";
                        txtCommand_To.Text = "1";
                        txtCommand_From.Enabled = false;
                        txtCommand_To.Enabled = false;
                        break;

                    // Combination On
                    // Combination Off
                    // Combination On/Off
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

                    // Invalid
                    case 255:
                        dgvCommandsOfCurrentDryContact.Rows.Clear();
                        return;
                }

                // An empty box becomes "1", and a From above To resets both boxes to "1". A
                // reversed range such as 5 to 2 therefore reads only command 1.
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
                
                // Sends one request per command, with index i - 1. For example, From 2 and To 5
                // send indexes 1, 2, 3 and 4, and each reply adds a row in case 53789.
                for(int i=from; i<=to; i++)
                {
                    Variable.udpPackage.addtional[2] = (byte)(i - 1);
                    Variable.udpSocket.Send();
                    Function.Delay(500);
                }

                this.Cursor = Cursors.Default;
            }
        } 

        /// <summary>
        /// Applies the range typed into the From and To boxes by re-reading the commands.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!isScan)
            {
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// The checkbox works as a push button: it turns red while the modal editor is open, is
        /// unchecked again afterwards, and then triggers a re-read. A type change alters how many
        /// rows each contact has, so this one re-reads everything through ReadAll.
        /// </summary>
        private void chkType_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkType.ForeColor = Color.Red;
                frmModify_Type frmModify_Type = new frmModify_Type(dgvDryContactInformation);
                frmModify_Type.ShowDialog();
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
        /// Same pattern as chkType_Click, but only the mode column is re-read after the editor
        /// closes.
        /// </summary>
        private void chkMode_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkMode.ForeColor = Color.Red;
                frmModify_Mode frmModify_Mode = new frmModify_Mode(dgvDryContactInformation);
                frmModify_Mode.ShowDialog();
                this.chkMode.CheckState = CheckState.Unchecked;
                this.chkMode.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ReadDryContactMode();
            }
            else
            {
                this.chkMode.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Same pattern; only the remark column is re-read after the editor closes.
        /// </summary>
        private void chkRemark_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkRemark.ForeColor = Color.Red;
                frmModify_Remark frmModify_Remark = new frmModify_Remark(dgvDryContactInformation);
                frmModify_Remark.ShowDialog();
                this.chkRemark.CheckState = CheckState.Unchecked;
                this.chkRemark.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ReadDryContactRemark();
            }
            else
            {
                this.chkRemark.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Same pattern; only the delays are re-read after the editor closes.
        /// </summary>
        private void chkDelay_Click(object sender, EventArgs e)
        {
            if (dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkDelay.ForeColor = Color.Red;
                frmModify_Delay frmModify_Delay = new frmModify_Delay(dgvDryContactInformation);
                frmModify_Delay.ShowDialog();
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
        /// Double-clicking a command row opens its editor with the current contact's zero-based
        /// index and state, then reloads the command list. Clicks on the header (RowIndex -1) are
        /// ignored.
        /// </summary>
        private void dgvCommandsOfCurrentDryContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            if (dgvCommandsOfCurrentDryContact.Rows.Count > 0)
            {
                byte dryContactNO = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                byte status = (byte)((dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1));
                frmSWave_Commands_Settings frmSWave_Commands_Settings = new frmSWave_Commands_Settings(dgvCommandsOfCurrentDryContact, dryContactNO, status);
                frmSWave_Commands_Settings.ShowDialog();
                ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// The next contact number handed out by GetDryContactType.
        /// </summary>
        private int row = 0;
        /// <summary>
        /// True while ReadDryContactType is running; contact-grid clicks and Confirm skip their
        /// command reads during that time.
        /// </summary>
        private bool isScan = false;

      #endregion       
    }
}
