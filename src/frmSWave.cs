/*
 * Runs the dry-contact tab of a device form. Each request is written into the shared
 * Variable.udpPackage and sent with Variable.udpSocket, and the replies come back through
 * _OnDataArrival, which fills the checkboxes and the two grids. Requests and replies are not tied
 * together: the Read methods send a request and, except for the status read, then wait a fixed
 * time. The reply handler finds the row to update by the 1-based NO. column and the ON/OFF status
 * cell. The type read must fill the information grid first, because the mode, remark, delay and
 * command reads walk its rows or use its current row; the row counter and isScan flag link the
 * type request to the reply handler that appends rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Products
{
    public partial class frmSWave : BaseForm_General
    {
        /// <summary>
        /// Number given to the next contact whose type reply arrives. ReadDryContactType resets it
        /// to 1 and GetDryContactType adds one per contact, so the two rows of a mechanical switch
        /// share one number.
        /// </summary>
        private int row = 0;
        /// <summary>
        /// True only while ReadDryContactType sends its request and waits. The grid click and
        /// Confirm handlers check it, so they do not start a command read while the rows are being
        /// rebuilt.
        /// </summary>
        private bool isScan = false;

        /// <summary>
        /// Every handler is wired here in code rather than in the designer file. Both command-range
        /// boxes get Function.OnlyInputFigure on KeyPress because their text is later read with
        /// int.Parse.
        /// </summary>
        public frmSWave()
        {
            InitializeComponent();
            this.txtCommand_From.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Function.OnlyInputFigure);
            this.txtCommand_To.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Function.OnlyInputFigure);

            this.Load += new EventHandler(frmSWave_Load);
            this.btnSave_EnableDryContact.Click += new EventHandler(btnSave_EnableDryContact_Click);
            this.tsmRefresh_EnableDryContact.Click += new EventHandler(tsmRefresh_EnableDryContact_Click);
            this.tsmRefresh_DryContact_Mode.Click += new EventHandler(tsmRefresh_DryContact_Mode_Click);
            this.tsmRefresh_DryContact_Remark.Click += new EventHandler(tsmRefresh_DryContact_Remark_Click);
            this.tsmRefresh_DryContact_Delay.Click += new EventHandler(tsmRefresh_DryContact_Delay_Click);
            this.tsmRefresh_CommandsOfCurrentDryContact.Click += new EventHandler(tsmRefresh_CommandsOfCurrentDryContact_Click);
            this.tsmRefresh_All.Click += new EventHandler(tsmRefresh_All_Click);
            this.dgvDryContactInformation.SelectionChanged += new EventHandler(dgvDryContactInformation_SelectionChanged);
            this.dgvDryContactInformation.Click += new EventHandler(dgvDryContactInformation_Click);
            this.btnConfirm.Click += new EventHandler(btnConfirm_Click);
            this.chkType.Click += new EventHandler(chkType_Click);
            this.chkMode.Click += new EventHandler(chkMode_Click);
            this.chkRemark.Click += new EventHandler(chkRemark_Click);
            this.chkDelay.Click += new EventHandler(chkDelay_Click);
            this.dgvCommandsOfCurrentDryContact.CellDoubleClick += new DataGridViewCellEventHandler(dgvCommandsOfCurrentDryContact_CellDoubleClick);

        }

        #region Form Events
        /// <summary>
        /// Assigns the shared socket's device type first, then runs BaseInit and InitDeviceList in
        /// that order.
        /// </summary>
        private void frmSWave_Load(object sender, EventArgs e)
        {
            Variable.udpSocket.deviceType = 0x0120;

            base.BaseInit();
            base.InitDeviceList();
        }

        /// <summary>
        /// The base form handles the packet first, and then only the dry-contact reply codes below
        /// are handled here; any other code passes through the switch with no effect. In every
        /// branch except the status read, addtional[0] equal to 0xF8 means success and any other
        /// value shows a warning, so the payload bytes start at index 1.
        /// </summary>
        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);

            //S-wave

            string strRemark = string.Empty;
            string strDelay = string.Empty;
            string strType_Dryc = string.Empty;
            string strParameter1_Dryc = string.Empty;
            string strParameter2_Dryc = string.Empty;
            string strParameter3_Dryc = string.Empty;

            switch (operateCode)
            {
                //Read Status (Response)
                case 0x0129:
                    // Each of the first four bytes maps to one enable checkbox. Only 0x01 ticks a
                    // box and any other value clears it, so the payload must hold at least four
                    // bytes.
                    this.chkEnableDryContact1.Checked = (addtional[0] == 0x01);
                    this.chkEnableDryContact2.Checked = (addtional[1] == 0x01);
                    this.chkEnableDryContact3.Checked = (addtional[2] == 0x01);
                    this.chkEnableDryContact4.Checked = (addtional[3] == 0x01);
                    break;

                //Write Status (Response)
                case 0x012B:

                    // Only the result byte is read. The message box is the only feedback for a
                    // save started by WriteDryContactStatus.
                    if (addtional[0] == 0xF8)
                    {
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                //Read Type (Response)
                case 0xD206:
                    // Every byte other than 0xF8, starting from index 0, goes to GetDryContactType
                    // in order, which appends one or two rows per byte and advances the row
                    // counter. Example: the payload F8 00 03 gives contact 1 two rows (ON and OFF)
                    // for type 0x00 and contact 2 one row for type 0x03. The counter must first be
                    // reset by ReadDryContactType; otherwise numbering carries on from its current
                    // value.
                    if (addtional[0] == 0xF8)
                    {
                        for (int i = 0; i < lenOfAddtional; i++)
                        {
                            if (addtional[i] != 0xF8)
                            {
                                this.GetDryContactType(addtional[i]);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Read Type failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                //Read Mode (Response)
                case 0xD231:
                    if (addtional[0] == 0xF8)
                    {
                        // Byte i holds the mode of contact i and is matched against the 1-based
                        // NO. column, so both rows of a mechanical switch get the same value.
                        // Example: F8 00 01 sets contact 1 to mode 0 and contact 2 to mode 1. The
                        // raw byte goes into the hidden colMode_Value column. The visible text is
                        // N/A for type 0x00 rows, On/Off Mode for 0 and Dimming Mode for any other
                        // value.
                        for (int i = 1; i < lenOfAddtional; i++)
                        {
                            foreach (DataGridViewRow r in this.dgvDryContactInformation.Rows)
                            {
                                if (int.Parse(r.Cells["colNO"].Value.ToString()) == i)
                                {
                                    r.Cells["colMode_Value"].Value = addtional[i];

                                    if (int.Parse(r.Cells["colType_Value"].Value.ToString()) == 0x00)
                                    {
                                        r.Cells["colMode"].Value = "N/A";
                                    }
                                    else
                                    {
                                        if (addtional[i] == 0x00)
                                        {
                                            r.Cells["colMode"].Value = "On/Off Mode";
                                        }
                                        else
                                        {
                                            r.Cells["colMode"].Value = "Dimming Mode";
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

                //Read Remark (Response)
                case 0xD211:
                    if (addtional[0] == 0xF8)
                    {
                        // The remark text is built from index 3 onward, one ASCII character per
                        // byte, with 0xFF bytes dropped and outer spaces trimmed. Index 1 is the
                        // 0-based contact number and index 2 is the status.
                        for (int i = 3; i < lenOfAddtional; i++)
                        {
                            if (addtional[i] != 0xFF)
                            {
                                strRemark += Encoding.ASCII.GetString(addtional, i, 1);
                            }
                        }

                        strRemark = strRemark.Trim();

                        // The reply goes to the row whose NO. equals index 1 plus one and whose
                        // status matches index 2. OFF counts as 0 and anything else counts as 1,
                        // including the N/A status of non-mechanical rows, which mirrors how
                        // ReadDryContactRemark built the request. Only the first matching row is
                        // written.
                        foreach (DataGridViewRow r in this.dgvDryContactInformation.Rows)
                        {
                            if (byte.Parse(r.Cells["colNO"].Value.ToString()) == (addtional[1] + 1))
                            {
                                int statusNum = r.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1;
                                if (statusNum == addtional[2])
                                {
                                    r.Cells["colRemark"].Value = strRemark;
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

                //Read Delay (Response)
                case 0xD219:
                    if (addtional[0] == 0xF8)
                    {
                        // Indices 3 and 4 form a big-endian count of seconds, shown as
                        // minutes:seconds without zero padding. Example: 0x01, 0x2C gives 300,
                        // shown as 5:0; 0x00, 0x41 gives 65, shown as 1:5.
                        strDelay = (((addtional[3] * 256 + addtional[4]) / 60) ).ToString() + ":" + ((addtional[3] * 256 + addtional[4]) % 60).ToString();

                        // Rows whose hidden type is not 0x00 are set to N/A on every delay reply.
                        // Only the type 0x00 row whose NO. and ON/OFF status match indices 1 and 2
                        // takes the formatted value, so each reply fills one half of a mechanical
                        // switch pair.
                        foreach (DataGridViewRow r in this.dgvDryContactInformation.Rows)
                        {
                            if (int.Parse(r.Cells["colType_Value"].Value.ToString()) == 0x00)
                            {
                                if ((int.Parse(r.Cells["colNO"].Value.ToString()) == (addtional[1] + 1)) && (((r.Cells["colStatus"].Value.ToString()) == "ON" ? 1 : 0) == addtional[2]))
                                {
                                    r.Cells["colDelay"].Value = strDelay;
                                }
                            }
                            else
                            {
                                r.Cells["colDelay"].Value = "N/A";
                            }
                        }


                    }
                    else
                    {
                        MessageBox.Show("Read Delay failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                //Read Commands Of Current Dry Contact (Response)
                case 0xD21D:
                    if (addtional[0] == 0xF8)
                    {
                        // Index 3 is the 0-based command number, index 4 the command type, indices
                        // 5 and 6 the target subnet and device, and indices 7 to 10 the three
                        // parameters, with the third split into a high and a low byte.
                        // GetAddtionalDescription turns these bytes into display text.
                        GetAddtionalDescription(addtional[4], addtional[7], addtional[8], addtional[9], addtional[10], out strType_Dryc, out strParameter1_Dryc, out strParameter2_Dryc, out strParameter3_Dryc);

                        // Each reply appends one row, so rows appear in the order replies arrive.
                        // ReadCommandsOfCurrentDryContact clears the grid before it sends its
                        // requests.
                        this.dgvCommandsOfCurrentDryContact.Rows.Add(1);

                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_NO"].Value = (addtional[3] + 1).ToString();
                        // A 0xFF target byte is shown as 0, and a 0xFF type is stored as 3, the
                        // same substitution GetAddtionalDescription makes. The hidden ID columns
                        // keep the raw parameter bytes next to their display text.
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_SubnetID"].Value = (addtional[5] == 0xFF ? 0 : addtional[5]).ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_DeviceID"].Value = (addtional[6] == 0xFF ? 0 : addtional[6]).ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_TypeID"].Value = (addtional[4] == 0xFF ? 3 : addtional[4]).ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Type"].Value = strType_Dryc;
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1ID"].Value = addtional[7].ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1"].Value = strParameter1_Dryc;
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2ID"].Value = addtional[8].ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2"].Value = strParameter2_Dryc;
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_High"].Value = addtional[9].ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_Low"].Value = addtional[10].ToString();
                        this.dgvCommandsOfCurrentDryContact.Rows[this.dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3"].Value = strParameter3_Dryc;
                    }
                    else
                    {
                        MessageBox.Show("Read commands of current Dry Contact failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Maps a type byte to its display text, appends the grid rows for the contact numbered by
        /// the row counter, then advances the counter. Type 0x00 gets two rows, ON first and then
        /// OFF, each with mode N/A and delay 0:0, because the remark, delay and command requests
        /// address that type per status. Other types get one row with status and delay N/A. A byte
        /// outside the listed cases gives an empty type text but still adds a row.
        /// </summary>
        private string GetDryContactType(byte type)
        {
            //S-Wave
            string strType = string.Empty;
            switch (type)
            {
                case 0x00://Mechanical Switch
                    strType = "Mechanical Switch";
                    break;
                case 0x01://Single On
                    strType = "Single On";
                    break;
                case 0x02://Single Off
                    strType = "Single Off";
                    break;
                case 0x03://Single On/Off
                    strType = "Single On/Off";
                    break;
                case 0x04://Combination On
                    strType = "Combination On";
                    break;
                case 0x05://Combination Off
                    strType = "Combination Off";
                    break;
                case 0x06://Combination On/Off
                    strType = "Combination On/Off";
                    break;
                case 0xFF:
                    strType = "Invalid";
                    break;
            }

            if (type == 0x00)
            {
                this.dgvDryContactInformation.Rows.Add(2);
                // After two rows are added, Count - 2 is the ON row and Count - 1 is the OFF row.
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 2].Cells["colNO"].Value = row;
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 2].Cells["colType_Value"].Value = type;
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 2].Cells["colType"].Value = strType;
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 2].Cells["colMode"].Value = "N/A";
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 2].Cells["colStatus"].Value = "ON";
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 2].Cells["colDelay"].Value = "0:0";

                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = strType;
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 1].Cells["colMode"].Value = "N/A";
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "OFF";
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "0:0";
            }
            else
            {
                this.dgvDryContactInformation.Rows.Add(1);
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = strType;
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "N/A";
                this.dgvDryContactInformation.Rows[this.dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "N/A";
            }

            this.row = this.row + 1;
            return strType;
        }

        /// <summary>
        /// Builds the four display strings for one command. The type text comes from
        /// Function.GetKeyFunctionDesc with the S-Wave table. Each parameter starts as N/A and only
        /// the cases below change it, so an unlisted type or sub-code keeps N/A.
        /// </summary>
        private void GetAddtionalDescription(byte type_Byte, byte parameter1_Byte, byte parameter2_Byte, byte parameter3_High_Byte, byte parameter3_Low_Byte, out string type, out string parameter1, out string parameter2, out string parameter3)
        {
            // 0xFF is treated as type 0x03 for both the lookup and the switch below, and that case
            // leaves every parameter as N/A.
            if (type_Byte == 0xFF)
            {
                type_Byte = 0x03;
            }

            type = Function.GetKeyFunctionDesc("S-Wave", type_Byte);
            parameter1 = "N/A";
            parameter2 = "N/A";
            parameter3 = "N/A";

            switch (type_Byte)
            {
                    #region S-Wave
                // In the S-Wave cases the raw bytes are shown as numbers with a unit label. Only
                // On/Off and Stop On/Off look parameter 2 up in a named table.
                case 0x00://Recall scene
                    parameter1 = parameter1_Byte.ToString() + "(Area no.)";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                    break;
                case 0x01://Run sequence
                    parameter1 = parameter1_Byte.ToString() + "(Area no.)";
                    parameter2 = parameter2_Byte.ToString() + "(Sequence no.)";
                    break;
                case 0x02://On/Off
                    parameter1 = parameter1_Byte.ToString() + "(Switch no.)";
                    parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                    break;
                case 0x03://Same as sending key values
                    break;
                case 0x04://Dim
                    parameter1 = parameter1_Byte.ToString() + "(Cannel No.)";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    // The high and low bytes form a big-endian count of seconds, shown as
                    // minutes:seconds. Example: high 0x00 and low 0x5A give 90, shown as 1:30
                    // followed by the suffix.
                    parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
                    break;
                case 0x05://All areas scene
                    parameter1 = "All areas";
                    parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
                    break;
                case 0x06://All Channel
                    parameter1 = "All Channels";
                    parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                    parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
                    break;
                case 0x07://Stop On/Off
                    parameter1 = parameter1_Byte.ToString() + "(Switch no.)";
                    parameter2 = Function.GetKeyFunctionDesc("Stop On Off", parameter2_Byte) + "(Switch Status)";
                    break; 
                    #endregion

                #region S-IPM
                // For SMS Control, parameter 1 is looked up from its byte and parameter 2 is shown
                // as a plain number.
                case 0x09://SMS Control
                    parameter1 = Function.GetKeyFunctionDesc("SMS Control", parameter1_Byte);
                    parameter2 = parameter2_Byte.ToString() + "(No.)";
                    break;
                // Panel Control takes the name of its sub-function from parameter 1, then formats
                // parameter 2, and for some sub-functions parameter 3, according to that
                // sub-function.
                case 0x0A://Panel Control
                    parameter1 = Function.GetKeyFunctionDesc("Panel Control", parameter1_Byte);

                    switch (parameter1_Byte)
                    {
                        // Delay leaves parameter 2 as N/A.
                        case 0x00://Delay                            
                            break;
                        case 0x01://KNX Control
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";                            
                            break;
                        case 0x02://Relay Control
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";                            
                            break;
                        case 0x03://AVL Control
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";                            
                            break;
                        case 0x04://A/C Run
                            // Values 0 to 30 are shown as the raw number with C; any other value
                            // is shown as the value plus one with F. Example: 25 gives 25C and 31
                            // gives 32F. The same rule is used by the other temperature
                            // sub-functions.
                            if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                            {
                                parameter2 = parameter2_Byte.ToString() +"C" + "(Temperature)";
                            }
                            else
                            {
                                parameter2 = (parameter2_Byte + 1).ToString() +"F" + "(Temperature)";
                            }
                            break;
                        case 0x05://A/C FAN Speed
                            parameter2 = Function.GetKeyFunctionDesc("AC FAN Speed", parameter2_Byte) + "(FAN speed)";
                            break;
                        case 0x06://A/C Mode
                            parameter2 = Function.GetKeyFunctionDesc("AC Mode", parameter2_Byte) + "(Mode)";
                            break;
                        case 0x07://Run Temperature
                            if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                            {
                                parameter2 = parameter2_Byte.ToString() + "C" + "(Temperature)";
                            }
                            else
                            {
                                parameter2 = (parameter2_Byte + 1).ToString() + "F" + "(Temperature)";
                            }
                            break;
                        case 0x08://Set Temperature
                            if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                            {
                                parameter2 = parameter2_Byte.ToString() + "C" + "(Temperature)";
                            }
                            else
                            {
                                parameter2 = (parameter2_Byte + 1).ToString() + "F" + "(Temperature)";
                            }
                            break;
                        case 0x09://Brightness
                            parameter2 = parameter2_Byte.ToString();
                            break;
                        case 0x0A://Setback
                            parameter2 = parameter2_Byte.ToString();
                            break;
                        case 0x0B://Window Status
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 0x0C://Fan Coil Status
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 0x0D://Curtain Open
                            parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                            break;
                        case 0x0E://Curtain Close
                            parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
                            break;
                        // For these four sub-functions, parameter 3 is looked up from the low byte
                        // alone and the high byte is not used.
                        case 0x0F://SAVE Scene
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 0x10://Curtain Control
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 0x11://Master Curtain Open
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 0x12://Master Curtain Close
                            parameter2 = parameter2_Byte.ToString();
                            parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
                            break;
                        case 0x13://Setback Temperature
                            if (parameter2_Byte >= 0 && parameter2_Byte <= 30)
                            {
                                parameter2 = parameter2_Byte.ToString() + "C" + "(Temperature)";
                            }
                            else
                            {
                                parameter2 = (parameter2_Byte + 1).ToString() + "F" + "(Temperature)";
                            }
                            break;
                        case 0x14://Light Control
                            parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 0x15://Floor Heating
                            parameter2 = Function.GetKeyFunctionDesc("Floor Heating Mode", parameter2_Byte) + "(Switch Status)";
                            break;
                        case 0x16://Switch Page
                            parameter2 = parameter2_Byte.ToString() + "(Page no.)";
                            break;
                    }
                    break;
                    #endregion

                #region S-Chime
                // Parameter 2 is set to N/A explicitly. Parameter 3 uses the same minutes:seconds
                // rule as Dim.
                case 0x0D://Play Soundtrack
                    parameter1 = parameter1_Byte.ToString();
                    parameter2 = "N/A";
                    parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
                    break;
                #endregion

                #region S-ZONE_AUDIO
                // Zone-Audio 2 works like Panel Control: parameter 1 names the sub-function, and
                // nested switches decide how parameters 2 and 3 are shown.
                case 0x12://Zone-Audio 2
                    parameter1 = Function.GetKeyFunctionDesc("Zone-Audio 2", parameter1_Byte);

                    switch (parameter1_Byte)
                    {
                        case 0x01://Source control                          
                            parameter2 = Function.GetKeyFunctionDesc("Source Control", parameter2_Byte);
                            break;
                        case 0x02://Play Mode
                            parameter2 = Function.GetKeyFunctionDesc("Play Mode", parameter2_Byte);
                            break;
                        case 0x03://Play List
                            parameter2 = Function.GetKeyFunctionDesc("Play List/Radio Channel", parameter2_Byte);

                            // Only sub-values 0x03 and 0x06 fill parameter 3, as the 16-bit number
                            // high*256+low. Example: high 0x01 and low 0x02 give 258. The other
                            // listed values keep N/A.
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
                        case 0x04://Play Control
                            parameter2 = Function.GetKeyFunctionDesc("Play Control", parameter2_Byte);
                            break;
                        case 0x05://Volume Control
                            parameter2 = Function.GetKeyFunctionDesc("Volume Control", parameter2_Byte);

                            // When parameter 2 is 0x01, the high byte decides the form of
                            // parameter 3. For 0x02 and 0x03, only the low byte is looked up.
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
                                            // The low byte becomes a percentage that falls as the
                                            // byte rises: (79 - low) / 79 * 100, rounded. Example:
                                            // 0 gives 100%, 79 gives 0%, and 40 gives 39/79*100 =
                                            // 49.4, shown as 49%.
                                            parameter3 = "VOL: " + Math.Round((79 - parameter3_Low_Byte) * 1.0 / 79 * 100).ToString() +"%";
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
                        case 0x06://Play List All Control
                            parameter2 = parameter2_Byte.ToString();
                            // Parameter 3 is the 16-bit value high*256+low, as in the play list
                            // case.
                            parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
                            break;
                    }
                    break;
                    #endregion
            }
        }
        #endregion

        /// <summary>
        /// Enlarges the form to fit the dry-contact tab before the base handler runs. When both the
        /// subnet and device IDs are non-zero, it then reads the enable states every time the tab
        /// is shown. The full read runs only while the information grid is still empty, so later
        /// visits keep the rows already read.
        /// </summary>
        protected override void tbcDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.tbcDevice.SelectedTab.Name)
            {
                case "tpDryContact":
                    ChangeFormSize(new System.Drawing.Size(1164, 485));
                    break;
            }

            base.tbcDevice_SelectedIndexChanged(sender, e);

            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                switch (this.tbcDevice.SelectedTab.Name)
                {
                    case "tpDryContact":
                        this.ReadDryContactStatus();

                        if (this.dgvDryContactInformation.Rows.Count == 0)
                        {
                            this.ReadAll();
                        }
                        break;
                }
            }
        }

        #region 【Enable Dry Contact】
        /// <summary>
        /// Clears all four checkboxes before sending, so if no reply arrives they stay unchecked
        /// instead of showing earlier values. The request has no payload, and the 0x0129 reply
        /// branch ticks the boxes. Unlike the other reads, no wait follows the send.
        /// </summary>
        private void ReadDryContactStatus()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;
                this.chkEnableDryContact1.CheckState = CheckState.Unchecked;
                this.chkEnableDryContact2.CheckState = CheckState.Unchecked;
                this.chkEnableDryContact3.CheckState = CheckState.Unchecked;
                this.chkEnableDryContact4.CheckState = CheckState.Unchecked;

                // Every request sets all four fields of the shared Variable.udpPackage before
                // Send, including addtional set to null when there is no payload, so no field from
                // an earlier request is carried over.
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
            //Write Status (Request)
            this.WriteDryContactStatus();
        }

        /// <summary>
        /// Packs the four checkbox states into four bytes, 0x01 for checked and 0x00 otherwise, in
        /// contact order 1 to 4. The result is reported by the message box in the 0x012B reply
        /// branch.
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
                Variable.udpPackage.addtional[0] = (byte)(this.chkEnableDryContact1.CheckState == CheckState.Checked ? 0x01 : 0x00);
                Variable.udpPackage.addtional[1] = (byte)(this.chkEnableDryContact2.CheckState == CheckState.Checked ? 0x01 : 0x00);
                Variable.udpPackage.addtional[2] = (byte)(this.chkEnableDryContact3.CheckState == CheckState.Checked ? 0x01 : 0x00);
                Variable.udpPackage.addtional[3] = (byte)(this.chkEnableDryContact4.CheckState == CheckState.Checked ? 0x01 : 0x00);
                Variable.udpSocket.Send();

                this.Cursor = Cursors.Default;
            }                                              
        }
        #endregion

        #region 【Dry Contact Information】

        /// <summary>
        /// Starts a rebuild of the information grid. The counter is set to 1 so the first contact
        /// is numbered 1, the grid is cleared so replies append to an empty list, and isScan blocks
        /// command reads during the wait. Rows come only from the reply handler calling
        /// GetDryContactType.
        /// </summary>
        private void ReadDryContactType()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;
                this.isScan = true;
                this.row = 1;
                this.dgvDryContactInformation.Rows.Clear();

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD205;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();

                // The flag is cleared after the wait, so clicks during the wait are ignored.
                // Replies that arrive after the wait still append rows through the handler.
                Function.Delay(200);//延时
                this.isScan = false;

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Blanks the Mode column first, so a contact that gets no reply stays visibly empty. One
        /// request with no payload covers all contacts, and the reply handler writes every row.
        /// Unlike the remark and delay reads, this request is sent even when the grid is empty.
        /// </summary>
        private void ReadDryContactMode()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (DataGridViewRow r in this.dgvDryContactInformation.Rows)
                {
                    r.Cells["colMode"].Value = "";
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD230;
                Variable.udpPackage.addtional = null;
                Variable.udpSocket.Send();

                Function.Delay(500);//延时

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends one request per grid row, including both rows of a mechanical switch. Each request
        /// carries the 0-based contact number (NO. minus 1) and a status byte, 0x00 for OFF and
        /// 0x01 otherwise. Example: the OFF row of contact 2 sends 01 00. Function.Delay(200)
        /// follows each send before the next row. An empty grid sends nothing.
        /// </summary>
        private void ReadDryContactRemark()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (DataGridViewRow r in this.dgvDryContactInformation.Rows)
                {
                    r.Cells["colRemark"].Value = "";
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD210;
                // The same two-byte payload array is reused for every row; only its contents
                // change between sends.
                Variable.udpPackage.addtional = new byte[2];

                foreach (DataGridViewRow r in this.dgvDryContactInformation.Rows)
                {
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(r.Cells["colNO"].Value.ToString()) - 1);

                    if (r.Cells["colStatus"].Value.ToString() == "OFF")
                    {
                        Variable.udpPackage.addtional[1] = 0x00;
                    }
                    else
                    {
                        Variable.udpPackage.addtional[1] = 0x01;
                    }

                    Variable.udpSocket.Send();
                    Function.Delay(200);//延时
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Requests only rows of type 0x00, one send per ON or OFF row, with the same byte layout
        /// as the remark read. Other rows are set to N/A when any delay reply arrives. If no type
        /// 0x00 row exists, nothing is sent and the column stays blank.
        /// </summary>
        private void ReadDryContactDelay()
        {
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (DataGridViewRow r in this.dgvDryContactInformation.Rows)
                {
                    r.Cells["colDelay"].Value = "";
                }

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD218;
                Variable.udpPackage.addtional = new byte[2];

                foreach (DataGridViewRow r in this.dgvDryContactInformation.Rows)
                {
                    Variable.udpPackage.addtional[0] = (byte)(byte.Parse(r.Cells["colNO"].Value.ToString()) - 1);

                    if (int.Parse(r.Cells["colType_Value"].Value.ToString()) == 0x00)
                    {
                        if (r.Cells["colStatus"].Value.ToString() == "OFF")
                        {
                            Variable.udpPackage.addtional[1] = 0x00;
                        }
                        else
                        {
                            Variable.udpPackage.addtional[1] = 0x01;
                        }

                        Variable.udpSocket.Send();
                        Function.Delay(500);//延时
                    }
                }

                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 【Commands Of Current Dry Contact】
        /// <summary>
        /// Reads the command list of the selected information row. The payload is the 0-based
        /// contact number, a status byte (0x01 unless the row is the OFF row of a mechanical
        /// switch) and the 0-based command number, which the loop fills in. The contact type sets
        /// the range: single types fix it to 1..1 and lock the boxes, mechanical and combination
        /// types unlock them, type 255 only clears the list, and other values leave the boxes as
        /// they are.
        /// </summary>
        private void ReadCommandsOfCurrentDryContact()
        {
            if (this.dgvDryContactInformation.CurrentRow != null && this.dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value != null)
            {
                int dryContactType = int.Parse(this.dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value.ToString());
                // The NO. cell is 1-based, and subtracting one gives the index sent in the
                // request. Example: NO. 3 sends 2.
                byte dryContractNO = byte.Parse((byte.Parse(this.dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                int commandNO_From = -1;
                int commandNO_To = -1;

                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD21C;
                Variable.udpPackage.addtional = new byte[3];
                Variable.udpPackage.addtional[0] = dryContractNO;
                Variable.udpPackage.addtional[1] = 0x01;

                switch (dryContactType)
                {
                    case 0://Mechanical Switch                        
                        string strStatus = this.dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString();
                        if (strStatus == "OFF")
                        {
                            Variable.udpPackage.addtional[1] = 0x00;
                        }

                        // For a mechanical switch, only the OFF row clears the status byte; the ON
                        // row keeps 0x01. A To value of 1, as left by a single-type contact, is
                        // raised back to 3, the box's designer default.
                        if (this.txtCommand_To.Text == "1")
                        {
                            this.txtCommand_To.Text = "3";
                        }
                        this.txtCommand_From.Enabled = true;
                        this.txtCommand_To.Enabled = true;
                        break;

                    case 1://Single On
                    case 2://Single Off
                    case 3://Single On/Off
                        this.txtCommand_From.Text = "1";
                        this.txtCommand_To.Text = "1";
                        this.txtCommand_From.Enabled = false;
                        this.txtCommand_To.Enabled = false;
                        break;

                    case 4://Combination On
                    case 5://Combination Off
                    case 6://Combination On/Off
                        if (this.txtCommand_To.Text == "1")
                        {
                            this.txtCommand_To.Text = "3";
                        }
                        this.txtCommand_From.Enabled = true;
                        this.txtCommand_To.Enabled = true;
                        break;

                    // An Invalid contact has no commands to list, so the list is emptied and no
                    // request is sent.
                    case 255://Invalid
                        this.dgvCommandsOfCurrentDryContact.Rows.Clear();
                        return;
                }

                // Empty boxes become 1, and a From value above To resets both to 1, so afterwards
                // From never exceeds To and the loop runs at least once. Example: From 5, To 2
                // becomes 1..1; From 2, To 5 stays as entered.
                if (this.txtCommand_From.Text == "")
                {
                    this.txtCommand_From.Text = "1";
                }

                if (this.txtCommand_To.Text == "")
                {
                    this.txtCommand_To.Text = "1";
                }

                if (int.Parse(this.txtCommand_From.Text) > int.Parse(this.txtCommand_To.Text))
                {
                    this.txtCommand_From.Text = "1";
                    this.txtCommand_To.Text = "1";
                }

                commandNO_From = int.Parse(this.txtCommand_From.Text);
                commandNO_To = int.Parse(this.txtCommand_To.Text);

                this.dgvCommandsOfCurrentDryContact.Rows.Clear();

                this.Cursor = Cursors.WaitCursor;

                // Sends one request per command number, with the 1-based number sent as i - 1 and
                // Function.Delay(500) after each send; the reply handler appends a row for each
                // reply. Example: From 2, To 5 sends command indices 1, 2, 3 and 4.
                for (int i = commandNO_From; i <= commandNO_To; i++)
                {
                    Variable.udpPackage.addtional[2] = (byte)(i - 1);
                    Variable.udpSocket.Send();
                    Function.Delay(500);//延时
                }

                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 【Refresh】

        private void tsmRefresh_EnableDryContact_Click(object sender, EventArgs e)
        {
            this.ReadDryContactStatus();
        }

        private void tsmRefresh_DryContact_Mode_Click(object sender, EventArgs e)
        {
            this.ReadDryContactMode();
        }

        private void tsmRefresh_DryContact_Remark_Click(object sender, EventArgs e)
        {
            this.ReadDryContactRemark();
        }

        private void tsmRefresh_DryContact_Delay_Click(object sender, EventArgs e)
        {
            this.ReadDryContactDelay();
        }

        private void tsmRefresh_CommandsOfCurrentDryContact_Click(object sender, EventArgs e)
        {
            this.ReadCommandsOfCurrentDryContact();
        }

        private void tsmRefresh_All_Click(object sender, EventArgs e)
        {
            // Runs the full read only when a device is selected.
            if (Variable.subnetID != 0 && Variable.deviceID != 0)
            {
                this.ReadAll();
            }
        }

        /// <summary>
        /// The order matters. The type read rebuilds the rows that the remark and delay reads walk
        /// and the mode reply matches, and the command read uses the grid's current row, so it
        /// comes last. If the type reply has not filled the grid during its wait, the remark and
        /// delay reads send nothing and the command read returns because there is no current row.
        /// </summary>
        private void ReadAll()
        {
            this.ReadDryContactStatus();
            this.ReadDryContactType();
            this.ReadDryContactMode();
            this.ReadDryContactRemark();
            this.ReadDryContactDelay();
            this.ReadCommandsOfCurrentDryContact();
        }
        #endregion

        #region 【控件Events】
        private void dgvDryContactInformation_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicking a row reloads its commands, except while a type scan is running.
        /// </summary>
        private void dgvDryContactInformation_Click(object sender, EventArgs e)
        {
            if (!this.isScan)
            {
                this.ReadCommandsOfCurrentDryContact();
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!this.isScan)
            {
                this.ReadCommandsOfCurrentDryContact();
            }
        }

        /// <summary>
        /// The checkbox is drawn as a button and used as a one-shot action. The click toggles it,
        /// so the handler unchecks it again after the dialog closes, and its text is red while the
        /// modal editor is open. The editor receives the information grid itself. A type change can
        /// change how many rows a contact has, so the whole read is repeated rather than one
        /// column.
        /// </summary>
        private void chkType_Click(object sender, EventArgs e)
        {
            if (this.dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkType.ForeColor = System.Drawing.Color.Red;
                frmModify_Type frm = new frmModify_Type(this.dgvDryContactInformation);
                frm.ShowDialog();
                this.chkType.CheckState = CheckState.Unchecked;
                this.chkType.ForeColor = System.Drawing.SystemColors.ControlText;
                this.ReadAll();
            }
            else
            {
                this.chkType.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Same one-shot pattern as the Type button, but only the Mode column is read again,
        /// because the row layout built by GetDryContactType depends on type alone.
        /// </summary>
        private void chkMode_Click(object sender, EventArgs e)
        {
            if (this.dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkMode.ForeColor = System.Drawing.Color.Red;
                frmModify_Mode frm = new frmModify_Mode(this.dgvDryContactInformation);
                frm.ShowDialog();
                this.chkMode.CheckState = CheckState.Unchecked;
                this.chkMode.ForeColor = System.Drawing.SystemColors.ControlText;
                this.ReadDryContactMode();
            }
            else
            {
                this.chkMode.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Same one-shot pattern; only the remarks are read again, with one request per row.
        /// </summary>
        private void chkRemark_Click(object sender, EventArgs e)
        {
            if (this.dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkRemark.ForeColor = System.Drawing.Color.Red;
                frmModify_Remark frm = new frmModify_Remark(this.dgvDryContactInformation);
                frm.ShowDialog();
                this.chkRemark.CheckState = CheckState.Unchecked;
                this.chkRemark.ForeColor = System.Drawing.SystemColors.ControlText;
                this.ReadDryContactRemark();
            }
            else
            {
                this.chkRemark.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Same one-shot pattern; only the delays of type 0x00 rows are read again.
        /// </summary>
        private void chkDelay_Click(object sender, EventArgs e)
        {
            if (this.dgvDryContactInformation.Rows.Count > 0)
            {
                this.chkDelay.ForeColor = System.Drawing.Color.Red;
                frmModify_Delay frm = new frmModify_Delay(this.dgvDryContactInformation);
                frm.ShowDialog();
                this.chkDelay.CheckState = CheckState.Unchecked;
                this.chkDelay.ForeColor = System.Drawing.SystemColors.ControlText;
                this.ReadDryContactDelay();
            }
            else
            {
                this.chkDelay.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Double-clicking a command row needs the contact index and status of the current
        /// information row, derived as in ReadCommandsOfCurrentDryContact: NO. minus 1, and OFF as
        /// 0 with anything else as 1. The settings dialog gets the command grid and these two
        /// values, and the list is read again once the dialog closes. A header double-click gives
        /// row index -1 and is ignored.
        /// </summary>
        private void dgvCommandsOfCurrentDryContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (this.dgvCommandsOfCurrentDryContact.Rows.Count > 0)
                {
                    byte dryContractNO = byte.Parse((byte.Parse(this.dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
                    byte status = (byte)((this.dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF") ? 0 : 1);

                    frmSWave_Commands_Settings frm = new frmSWave_Commands_Settings(this.dgvCommandsOfCurrentDryContact, dryContractNO, status);
                    frm.ShowDialog();
                    this.ReadCommandsOfCurrentDryContact();

                }
            }
        }
        #endregion
    }
}
