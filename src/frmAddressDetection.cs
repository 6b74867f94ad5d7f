/*
 * Lets the user detect a device's address and assign it a new one over UDP. Detect sends a query
 * with both address bytes 0xff and code 0xe5f5, then waits up to three seconds. A 0xe5f6 reply
 * reaching _OnDataArrival stores the sender's address in subnetID and deviceID, fills the text
 * boxes and sets isDetect to end the wait early. Save sends the typed values as payload, code
 * 0xe5f7, to that stored address, and a 0xe5f8 reply reports the result. Without a prior
 * detection, Save targets address 0/0, the fields' defaults.
 */
using System;
using System.Windows.Forms;

namespace Products
{
    public partial class frmAddressDetection : BaseForm_Language
    {
        /// <summary>
        /// Address of the device that answered the last detection; Save sends to this address, not
        /// to the typed one.
        /// </summary>
        private byte subnetID;

        private byte deviceID;

        /// <summary>
        /// Set by a 0xe5f6 reply; the countdown loop in btnDetectAddress_Click polls it to stop
        /// waiting.
        /// </summary>
        private bool isDetect = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmAddressDetection()
        {
            InitializeComponent();
            Load += new EventHandler(frmAddressDetection_Load);
            txtSubnetID.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            txtDeviceID.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            btnDetectAddress.Click += new EventHandler(btnDetectAddress_Click);
            btnSaveAddress.Click += new EventHandler(btnSaveAddress_Click);
            // Any key press in either box enables Save again, so editing a detected address makes
            // it savable.
            txtSubnetID.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDeviceID.KeyPress += new KeyPressEventHandler(txt_KeyPress);
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            btnSaveAddress.Enabled = true;
        }

        private void btnSaveAddress_Click(object sender, EventArgs e)
        {
            // Disabled before validation, so an empty or unparsable field also leaves it off until
            // the next key press.
            btnSaveAddress.Enabled = false;
            if (txtSubnetID.Text != "" && txtDeviceID.Text != "")
            {
                byte newSubnetID, newDeviceID;
                // byte.TryParse limits each value to 0-255; for example "300" fails and nothing is
                // sent.
                if (!byte.TryParse(txtSubnetID.Text, out newSubnetID) || !byte.TryParse(txtDeviceID.Text, out newDeviceID))
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                Variable.udpPackage.subnetID = subnetID;
                Variable.udpPackage.deviceID = deviceID;
                Variable.udpPackage.operateCode = 0xe5f7;
                Variable.udpPackage.addtional = new byte[2];
                Variable.udpPackage.addtional[0] = newSubnetID;
                Variable.udpPackage.addtional[1] = newDeviceID;
                Variable.udpSocket.Send();
                Cursor = Cursors.Default;
            }
        }

        private void btnDetectAddress_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // Cleared before sending so that an earlier detection cannot end this wait.
            isDetect = false;
            btnDetectAddress.Enabled = false;
            txtSubnetID.Text = "";
            txtDeviceID.Text = "";
            Variable.udpPackage.subnetID = 0xff;
            Variable.udpPackage.deviceID = 0xff;
            Variable.udpPackage.operateCode = 0xe5f5;
            Variable.udpPackage.addtional = null;
            Variable.udpSocket.Send();
            // Counts 3, 2, 1, showing the remaining seconds; each pass waits 1000 ms, so the wait
            // lasts at most about three seconds.
            for (int i = 3; i >= 1; i--)
            {
                if (isDetect)
                {
                    break;
                }
                btnDetectAddress.Text = i.ToString() + " Seconds";
                Function.Delay(1000.0, false);
            }
            btnDetectAddress.Text = "Detect Address";

            Cursor = Cursors.Default;
            btnDetectAddress.Enabled = true;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmAddressDetection_Load(object sender, EventArgs e)
        {
            BaseInit();
            // Places the form at the right edge of the primary screen's working area, centred
            // vertically.
            Left = Screen.PrimaryScreen.WorkingArea.Width - Width;
            Top = (Screen.PrimaryScreen.WorkingArea.Height - Height) / 2;
        }

        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            switch (operateCode)
            {
                case 0xe5f6:
                    isDetect = true;
                    this.subnetID = subnetID;
                    this.deviceID = deviceID;
                    // The boxes show the address carried in the payload, while the fields keep the
                    // reply's sender address.
                    txtSubnetID.Text = addtional[0].ToString();
                    txtDeviceID.Text = addtional[1].ToString();
                    break;
                case 0xe5f8:
                    // A first payload byte of 0xf8 means success; any other value shows the
                    // warning.
                    if (addtional[0] == 0xf8)
                    {
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
