/*
 * Shows UDP packets sent and received through Variable.udpSocket as hex text in a docked text box,
 * filtered by a mode chosen from the text box's context menu. The form subscribes to the socket's
 * send and receive events on Load and unsubscribes on FormClosing. Received packets pass through
 * Invoke to the UI thread before formatting, while the send handler writes to the text box
 * directly. Holding Ctrl and turning the mouse wheel resizes the text between 10 and 25 points.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Products
{
    public partial class frmDebugger : BaseForm_Language
    {
        /// <summary>
        /// Set from BaseForm_KeyDown and cleared by any KeyUp; only the wheel handler reads it.
        /// </summary>
        private bool isPressCtrl = false;
        /// <summary>
        /// Starts at the designer's txtDebug size, so the first wheel step goes from 14.25 to 15.25
        /// or 13.25.
        /// </summary>
        private float fontSize = 14.25f;
        /// <summary>
        /// Must equal one of the three case labels in both packet handlers; any other value shows
        /// nothing. "PC" matches tsmPC being checked in the designer.
        /// </summary>
        private string mode = "PC";
        /// <summary>
        /// Kept equal to tsmShowCommandData.Checked, which the designer also starts as true.
        /// </summary>
        private bool showCommandData = true;

        public frmDebugger()
        {
            InitializeComponent();
            Load += frmDebugger_Load;
            KeyUp += frmDebugger_KeyUp;
            FormClosing += frmDebugger_FormClosing;
            // Socket events are not wired here but in Load, so packets are only shown once the
            // form has loaded.
            txtDebug.MouseWheel += txtDebug_MouseWheel;
            // Mono gives every TextBox its own edit menu, which would be shown instead of cmsDebug.
            txtDebug.ContextMenu = null;

            tsmClearText.Click += tsmClearText_Click;
            tsmNoAddressLimit.Click += tsmNoAddressLimit_Click;
            tsmPC.Click += tsmPC_Click;
            tsmAnyDevices.Click += tsmAnyDevices_Click;
            tsmShowCommandData.Click += tsmShowCommandData_Click;
        }

        private void tsmShowCommandData_Click(object sender, EventArgs e)
        {
            // Toggle first, then copy, so the field and the check mark always agree.
            tsmShowCommandData.Checked = !tsmShowCommandData.Checked;
            showCommandData = tsmShowCommandData.Checked;
        }


        private void tsmAnyDevices_Click(object sender, EventArgs e)
        {
            // The three address items act as a radio group: each handler checks only itself and
            // clears the other two.
            tsmNoAddressLimit.Checked = false;
            tsmPC.Checked = false;
            tsmAnyDevices.Checked = true;
            mode = "Any Devices";
        }

        private void tsmPC_Click(object sender, EventArgs e)
        {
            tsmNoAddressLimit.Checked = false;
            tsmPC.Checked = true;
            tsmAnyDevices.Checked = false;
            mode = "PC";
        }

        private void tsmNoAddressLimit_Click(object sender, EventArgs e)
        {
            tsmNoAddressLimit.Checked = true;
            tsmPC.Checked = false;
            tsmAnyDevices.Checked = false;
            mode = "No Address Limit";
        }

        private void tsmClearText_Click(object sender, EventArgs e)
        {
            txtDebug.Clear();
        }

        private void frmDebugger_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key, not only Ctrl, clears the flag, so zooming stops until the next
            // KeyDown with Ctrl held.
            isPressCtrl = false;
        }

        private void txtDebug_MouseWheel(object sender, MouseEventArgs e)
        {
            if (isPressCtrl)
            {
                // A Delta of zero falls into the else branch and shrinks the font. At 25, wheel up
                // gives 26, which is clamped back to 25; at 10, wheel down gives 9, clamped to 10.
                if (e.Delta > 0)
                {
                    fontSize++;
                    if (fontSize > 25)
                    {
                        fontSize = 25;
                    }
                }
                else
                {
                    fontSize--;
                    if (fontSize < 10)
                    {
                        fontSize = 10;
                    }
                }
                // Only the family name is carried over; style and unit take the Font constructor's
                // defaults.
                txtDebug.Font = new Font(txtDebug.Font.Name, fontSize);
            }
        }

        private void frmDebugger_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes exactly the handlers added in Load; the receive event was subscribed with
            // the Invoke wrapper, so that wrapper is what is removed.
            Variable.udpSocket.DataArrivalPack_Send -= udpSocket_DataArrivalPack_Send;
            Variable.udpSocket.DataArrivalPack_Recv -= DataArrivalPack_Recv;
        }

        protected override void BaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            base.BaseForm_KeyDown(sender, e);
            // e.Control is true when Ctrl is held together with the pressed key.
            isPressCtrl = e.Control;
        }

        private void frmDebugger_Load(object sender, EventArgs e)
        {
            Variable.udpSocket.DataArrivalPack_Send += udpSocket_DataArrivalPack_Send;
            Variable.udpSocket.DataArrivalPack_Recv += DataArrivalPack_Recv;

            base.BaseInit();

            // Clears the designer's sample text.
            txtDebug.Clear();

            // Stretches the form across the work area and rests its bottom edge on the work area's
            // bottom: with a 1040-pixel work area and a 168-pixel form, Top is 872.
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Left = 0;
            this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height;
        }

        /// <summary>
        /// Formats bytes from index 16 to the end as two-digit hex, each followed by a space;
        /// packets of 16 bytes or fewer give an empty string.
        /// </summary>
        private void udpSocket_DataArrivalPack_Send(byte[] pack)
        {
            if (showCommandData)
            {
                string commandData = string.Empty;
                if (pack.Length > 16)
                {
                    switch (mode)
                    {
                        case "No Address Limit":
                            for (int i = 16; i < pack.Length; i++)
                            {
                                commandData += pack[i].ToString("X2") + " ";
                            }
                            break;
                        case "PC":
                            // && binds tighter than ||, so the packet is shown when bytes 17 and
                            // 18 are both 0xEE, or bytes 23 and 24 are both 0xEE.
                            if (pack[17] == 0xee && pack[18] == 0xee || pack[23] == 0xee && pack[24] == 0xee)
                            {
                                for (int i = 16; i < pack.Length; i++)
                                {
                                    commandData += pack[i].ToString("X2") + " ";
                                }
                            }
                            break;
                        case "Any Devices":
                            // The same two byte pairs are compared against Variable.subnetID and
                            // Variable.deviceID.
                            if (pack[17] == Variable.subnetID && pack[18] == Variable.deviceID || pack[23] == Variable.subnetID && pack[24] == Variable.deviceID)
                            {
                                for (int i = 16; i < pack.Length; i++)
                                {
                                    commandData += pack[i].ToString("X2") + " ";
                                }
                            }
                            break;
                    }
                }
                // An empty string means the packet was filtered out or too short, so nothing is
                // appended. Bytes 0x0B, 0x01, 0x7F from index 16 give "0B 01 7F ", and Trim drops
                // the trailing space.
                if (commandData != string.Empty)
                {
                    txtDebug.AppendText("\n\r");
                    txtDebug.AppendText("[Send][" + DateTime.Now.ToString("HH:mm:ss.fff") + "][▶]:" + commandData.Trim());
                    txtDebug.AppendText("\n\r");
                    // AppendText leaves the caret at the end, so this keeps the newest line in
                    // view.
                    txtDebug.ScrollToCaret();
                }
            }
        }

        private delegate void OnDataArrivalPack_Recv(byte[] pack);

        private void DataArrivalPack_Recv(byte[] pack)
        {
            // Without a window handle Invoke cannot run, so packets arriving before the handle
            // exists or after it is gone are dropped.
            if (this.IsHandleCreated)
            {
                // Invoke blocks the raising thread until the UI thread has formatted the packet.
                this.Invoke(new OnDataArrivalPack_Recv(udpSocket_DataArrivalPack_Recv), pack);
            }
        }

        /// <summary>
        /// Same filtering and formatting as the send handler, tagged [Recv] with ◀.
        /// </summary>
        private void udpSocket_DataArrivalPack_Recv(byte[] pack)
        {
            if (showCommandData)
            {
                string commandData = string.Empty;
                if (pack.Length > 16)
                {
                    switch (mode)
                    {
                        case "No Address Limit":
                            for (int i = 16; i < pack.Length; i++)
                            {
                                commandData += pack[i].ToString("X2") + " ";
                            }
                            break;
                        case "PC":
                            if (pack[17] == 0xee && pack[18] == 0xee || pack[23] == 0xee && pack[24] == 0xee)
                            {
                                for (int i = 16; i < pack.Length; i++)
                                {
                                    commandData += pack[i].ToString("X2") + " ";
                                }
                            }
                            break;
                        case "Any Devices":
                            if (pack[17] == Variable.subnetID && pack[18] == Variable.deviceID || pack[23] == Variable.subnetID && pack[24] == Variable.deviceID)
                            {
                                for (int i = 16; i < pack.Length; i++)
                                {
                                    commandData += pack[i].ToString("X2") + " ";
                                }
                            }
                            break;
                    }
                }
                if (commandData != string.Empty)
                {
                    txtDebug.AppendText("\n\r");
                    txtDebug.AppendText("[Recv][" + DateTime.Now.ToString("HH:mm:ss.fff") + "][◀]:" + commandData.Trim());
                    txtDebug.AppendText("\n\r");
                    txtDebug.ScrollToCaret();
                }
            }
        }
    }
}
