/*
 * Finds devices of the current device type on the UDP network, shows and edits one selected
 * device, and stores its details in database tables through DB. A scan broadcasts a query and
 * waits three seconds while replies pass through _OnDataArrival into the deviceOnline list; the
 * device combo is then filled from that list. Choosing a combo entry sets the shared
 * Variable.subnetID and Variable.deviceID, and every later request (refresh, version, address
 * change, remark) is sent to that address. Replies to those requests return through the same
 * _OnDataArrival switch, which updates the list, the boxes and the t_DeviceInfo table. On close,
 * the combo entries are written to t_DeviceOnline so that InitDeviceList can reload them in the
 * same order.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

namespace Products
{
    /// <summary>
    /// The designer creates only the tpGeneral page in tbcDevice; picSettings and
    /// tbcDevice_SelectedIndexChanged handle any further pages, however many tbcDevice holds.
    /// </summary>
    public class BaseForm_General : BaseForm_Language
    {
        /// <summary>
        /// One device found by a scan or a refresh. This is a value type, so an entry held in
        /// deviceOnline cannot be edited in place: the FC_SETBACK_ACK branch removes the entry,
        /// changes the copy and adds it back.
        /// </summary>
        public struct DeviceOnline
        {
            public byte subnetID;       // 子网编号
            public byte deviceID;       // 设备编号
            public String deviceModel;  // 设备型号
            /// <summary>
            /// Text shown in cboDeviceList, "subnet-device-model", for example "1-12-" followed by
            /// the model. cboDeviceList_SelectedIndexChanged and the FC_SETUPSUBNET_ACK branch
            /// split it on '-' to get the two IDs back.
            /// </summary>
            public String deviceList;   // 设备列表
            public String remark;       // 设备备注
            public String macAddress;   // 设备MAC
        }

        #region 变量定义
        /// <summary>
        /// Set true by Refresh_Remark_MACAddress and false only by ScanDeviceOnline. While it is
        /// true, a query reply from the current address replaces that address's list entry and
        /// fills the Remark and MAC Address boxes.
        /// </summary>
        private bool isReadRemark = false;

        /// <summary>
        /// Filled by query replies in arrival order, holding at most one entry per subnet/device
        /// pair. ScanDeviceOnline clears it, and it also supplies the remark and MAC shown when a
        /// combo entry is picked.
        /// </summary>
        private List<DeviceOnline> deviceOnline = new List<DeviceOnline>();
        #endregion

        #region 构造函数
        public BaseForm_General()
        {
            // Layout stays suspended until Load, so that the controls of this class and of the
            // product window are scaled to the font together, once (Mono scales at each level).
            SuspendLayout();
            InitializeComponent();

            // Every handler is wired here, not in InitializeComponent.
            Load += new EventHandler(BaseForm_General_Load);
            FormClosed += new FormClosedEventHandler(BaseForm_General_FormClosed);

            MouseEnter += new EventHandler(BaseForm_General_MouseEnter);
            picProductPicture.MouseEnter += new EventHandler(picProductPicture_MouseEnter);
            grpDeviceList.MouseEnter += new EventHandler(grpDeviceList_MouseEnter);
            grpProductPicture.MouseEnter += new EventHandler(grpProductPicture_MouseEnter);
            grpDeviceInformation.MouseEnter += new EventHandler(grpDeviceInformation_MouseEnter);
            tpGeneral.MouseEnter += new EventHandler(tpGeneral_MouseEnter);

            picProductPicture.MouseClick += new MouseEventHandler(picProductPicture_MouseClick);
            picRefresh.MouseClick += new MouseEventHandler(picRefresh_MouseClick);
            picSettings.MouseClick += new MouseEventHandler(picSettings_MouseClick);
            picVersion.MouseClick += new MouseEventHandler(picVersion_MouseClick);

            tbcDevice.SelectedIndexChanged += new EventHandler(tbcDevice_SelectedIndexChanged);

            txtSubnetID.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
            txtDeviceID.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);

            cboDeviceList.SelectedIndexChanged += new EventHandler(cboDeviceList_SelectedIndexChanged);
            btnSave_SubnetID_DeviceID.Click += new EventHandler(btnSave_SubnetID_DeviceID_Click);
            btnSave_Description.Click += new EventHandler(btnSave_Description_Click);
            btnSave_Remark.Click += new EventHandler(btnSave_Remark_Click);
        }
        #endregion

        #region 事件函数
        /// <summary>
        /// This ResumeLayout pairs with the SuspendLayout in the constructor, so layout and font
        /// scaling run once, after any derived constructor has added its controls.
        /// </summary>
        private void BaseForm_General_Load(object sender, EventArgs e)
        {
            ResumeLayout();
            ToolTip tooltip = new ToolTip();
            tooltip.SetToolTip(picRefresh, "Refresh MAC Address && Remark && Firmware Version of current device");
            tooltip.SetToolTip(picSettings, "Go to the setting page");
            tooltip.SetToolTip(picVersion, "Read the latest version of device");

            // 728 x 340 is the General tab's size at the design font;
            // tbcDevice_SelectedIndexChanged uses the same size when the user returns to this tab.
            ChangeFormSize(new Size(728, 340));
        }
        #endregion

        #region 自定义函数
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, for example
        /// O'Neil becomes O''Neil. A null value becomes the empty string, so the built statement
        /// always has a value between its quotes.
        /// </summary>
        private static String SqlText(String value)
        {
            return value == null ? String.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Reloads the combo with the entries FormClosed saved for this device type, in their saved
        /// fOrder. Only the combo is filled, not deviceOnline, so until a scan or refresh, picking
        /// one of these entries finds no list entry and the Remark and MAC boxes get the fields of
        /// a default struct.
        /// </summary>
        protected virtual void InitDeviceList()
        {
            sql = "SELECT * FROM t_DeviceOnline " +
                  "WHERE fDeviceType = " + Variable.udpSocket.deviceType.ToString() + " " +
                  "ORDER BY fOrder";
            DataTable dataTable = DB.ExecuteDataTable(sql, DB.ConnectType.ct_OLE);
            cboDeviceList.Items.Clear();
            foreach (DataRow dataRow in dataTable.Rows)
                cboDeviceList.Items.Add(dataRow["fDeviceList"].ToString());
        }

        /// <summary>
        /// The base handler runs first. Only the four reply codes below are handled here, and any
        /// other code falls through the switch unchanged.
        /// </summary>
        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);

            String remark = String.Empty;
            String macAddress = String.Empty;

            switch ((FuncCode)operateCode)
            {
                // Reply to FC_QUERYDEVICE, from a broadcast scan or from a refresh sent to one
                // address. Bytes 0 to 19 hold the remark and bytes 20 to 27 hold the MAC.
                case FuncCode.FC_QUERYDEVICE_ACK:
                    // 读取备注
                    for (int i = 0; i < 20; i++)
                        if (addtional[i] != 0xFF)
                            remark += Encoding.ASCII.GetString(addtional, i, 1);
                    // Each byte other than 0xFF is decoded on its own as ASCII, and the trim
                    // removes the 0x20 padding that btnSave_Remark_Click writes.
                    remark = remark.Trim();
                    // 读取MAC地址
                    macAddress = String.Empty;
                    String subMAC = String.Empty;
                    for (int i = 20; i < 28; i++)
                    {
                        // Each MAC byte becomes two uppercase hex digits: 0x0A gives "a", is
                        // padded to "0a", then becomes "0A". Eight bytes joined by dots give 8 x 2
                        // + 7 = 23 characters, the length btnSave_SubnetID_DeviceID_Click
                        // requires.
                        subMAC = Convert.ToString(addtional[i], 16);
                        if (subMAC.Length == 1)
                            subMAC = "0" + subMAC;
                        macAddress += subMAC.ToUpper() + ".";
                    }
                    // Drops the dot left after the eighth byte.
                    macAddress = macAddress.Remove(macAddress.LastIndexOf("."));
                    
                    DeviceOnline deviceOnlineStru = new DeviceOnline();
                    deviceOnlineStru.subnetID = subnetID;
                    deviceOnlineStru.deviceID = deviceID;
                    // The model comes from the window's device type, not from the reply, because
                    // the scan only asks for devices of that type.
                    deviceOnlineStru.deviceModel = Function.GetDeviceModel(Variable.udpSocket.deviceType);
                    deviceOnlineStru.deviceList = deviceOnlineStru.subnetID + "-" + deviceOnlineStru.deviceID + "-" + deviceOnlineStru.deviceModel;
                    deviceOnlineStru.remark = remark;
                    deviceOnlineStru.macAddress = macAddress;

                    // A refresh's reply from the current device replaces its entry and fills the
                    // boxes. Otherwise only the first reply from each subnet/device pair is kept.
                    if (isReadRemark && subnetID == Variable.subnetID && deviceID == Variable.deviceID)
                    {
                        deviceOnline.RemoveAll(delegate(DeviceOnline o) { return o.subnetID == subnetID && o.deviceID == deviceID; });
                        txtRemark.Text = remark;
                        txtMACAddress.Text = macAddress;
                    }
                    // A duplicate reply to the same scan, or a refresh reply that did not match
                    // the current address, leaves the earlier entry unchanged.
                    bool isInclude = false;
                    foreach (DeviceOnline deviceOnlineInfo in deviceOnline)
                        if (deviceOnlineStru.subnetID == deviceOnlineInfo.subnetID && deviceOnlineStru.deviceID == deviceOnlineInfo.deviceID)
                        {
                            isInclude = true;
                            break;
                        }
                    if (!isInclude)
                        deviceOnline.Add(deviceOnlineStru);
                    break;
                // Reply to the address change sent by btnSave_SubnetID_DeviceID_Click. The combo
                // text still holds the address used before the change, so it is read first to be
                // able to restore the boxes on failure.
                case FuncCode.FC_SETUPSUBNET_ACK:
                    String[] deviceInfo = cboDeviceList.Text.Split('-');
                    Byte oldSubnetID = Byte.Parse(deviceInfo[0]);
                    Byte oldDeviceID = Byte.Parse(deviceInfo[1]);
                    // On success the reply's source address becomes the current address, and the
                    // t_DeviceInfo row for that address is updated, or inserted if none exists,
                    // from the boxes, just as btnSave_Description_Click does.
                    if (addtional[0] == (int)ConfirmCode.CC_OK)
                    {
                        // 读取子网编号
                        Variable.subnetID = subnetID;
                        // 读取设备编号
                        Variable.deviceID = deviceID;

                        sql = "SELECT * FROM t_DeviceInfo " +
                              "WHERE fSubnetID = " + Variable.subnetID.ToString() + " " +
                              "AND fDeviceID = " + Variable.deviceID.ToString();

                        DataRow dataRow = DB.ExecuteDataRow(sql, DB.ConnectType.ct_OLE);

                        if (dataRow != null)
                        {
                            sql = "UPDATE t_DeviceInfo SET ";
                            sql += "fModel = '" + SqlText(txtModel.Text) + "', ";
                            sql += "fMACAddress = '" + SqlText(txtMACAddress.Text) + "', ";
                            sql += "fDescription = '" + SqlText(txtDescription.Text.Trim()) + "', ";
                            sql += "fRemark = '" + SqlText(txtRemark.Text.Trim()) + "' ";
                            sql += "WHERE fSubnetID = " + Variable.subnetID.ToString() + " ";
                            sql += "AND fDeviceID = " + Variable.deviceID.ToString();
                        }
                        else
                        {
                            sql = "INSERT INTO t_DeviceInfo VALUES(";
                            sql += Variable.subnetID.ToString() + ", ";
                            sql += Variable.deviceID.ToString() + ", '";
                            sql += SqlText(txtModel.Text) + "', '";
                            sql += SqlText(txtMACAddress.Text) + "', '";
                            sql += SqlText(txtDescription.Text.Trim()) + "', '";
                            sql += SqlText(txtRemark.Text.Trim()) + "')";
                        }

                        DB.ExecuteNonQuery(sql, DB.ConnectType.ct_OLE);
                        // The list entry is rewritten in place so that it shows the new address.
                        // The scan list keeps the old address until a refresh reads the device
                        // under the new one.
                        cboDeviceList.Items[cboDeviceList.SelectedIndex] = subnetID.ToString() + "-" + deviceID.ToString() + "-" + Function.GetDeviceModel(Variable.udpSocket.deviceType);
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtSubnetID.Text = oldSubnetID.ToString();
                        txtDeviceID.Text = oldDeviceID.ToString();
                    }
                    break;
                // Reply to the remark written by btnSave_Remark_Click. On success the list entry
                // for the replying address gets the remark now in the box, so picking that entry
                // again shows the new remark; the entry moves to the end of deviceOnline.
                case FuncCode.FC_SETBACK_ACK:
                    if (addtional[0] == (int)ConfirmCode.CC_OK)
                    {
                        DeviceOnline deviceOnlineStruTmp = new DeviceOnline();
                        foreach (DeviceOnline deviceOnlineInfo in deviceOnline)
                            if (deviceOnlineInfo.subnetID == subnetID && deviceOnlineInfo.deviceID == deviceID)
                            {
                                deviceOnlineStruTmp = deviceOnlineInfo;
                                break;
                            }
                        deviceOnline.Remove(deviceOnlineStruTmp);
                        deviceOnlineStruTmp.remark = txtRemark.Text;
                        deviceOnline.Add(deviceOnlineStruTmp);
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // Reply to picVersion_MouseClick. The header lines come from the current address
                // and type, not from the reply, and the whole payload is decoded as ASCII.
                case FuncCode.FC_READVER_ACK:
                    String strVer = String.Empty;
                    strVer += "Subnet ID: " + Variable.subnetID.ToString() + "\r\n";
                    strVer += "Device ID: " + Variable.deviceID.ToString() + "\r\n";
                    strVer += "Device Type: " + Variable.udpSocket.deviceType.ToString() + "\r\n";
                    if (lenOfAddtional > 0)
                        strVer += "Version: " + Encoding.ASCII.GetString(addtional);
                    // When there is no version, the trim drops the trailing line break after the
                    // Device Type line.
                    MessageBox.Show(strVer.Trim(), "Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        /// <summary>
        /// F7, F8 and F9 each open one tool window. A window is not opened a second time while any
        /// open form already has that window's Name.
        /// </summary>
        protected override void BaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            base.BaseForm_KeyDown(sender, e);

            bool isOpened = false;
            Form form;
            switch (e.KeyCode)
            {
                case Keys.F7:
                    // The scan covers every open form, so isOpened becomes true as soon as any of
                    // them matches, whatever its position.
                    foreach (object obj in Application.OpenForms)
                    {
                        form = obj as Form;
                        if (form.Name == "frmAddressDetection")
                            isOpened = true;
                    }
                    if (!isOpened)
                    {
                        frmAddressDetection frmAddress = new frmAddressDetection();
                        frmAddress.Show();
                    }
                    break;
                case Keys.F8:
                    foreach (object obj in Application.OpenForms)
                    {
                        form = obj as Form;
                        if (form.Name == "frmMACManager")
                            isOpened = true;
                    }
                    if (!isOpened)
                    {
                        frmMACManager frmMAC = new frmMACManager();
                        frmMAC.Show();
                    }
                    break;
                case Keys.F9:
                    foreach (object obj in Application.OpenForms)
                    {
                        form = obj as Form;
                        if (form.Name == "frmDebugger")
                            isOpened = true;
                    }
                    if (!isOpened)
                    {
                        frmDebugger frmDebug = new frmDebugger();
                        frmDebug.Show();
                    }
                    break;
            }
        }

        /// <summary>
        /// Entering the picture or its group box shows the scan hint and the three tool icons;
        /// entering any other area hides them, so they appear only while the pointer is over the
        /// picture.
        /// </summary>
        private void picProductPicture_MouseEnter(object sender, EventArgs e)
        {
            lblScan.Visible = true;
            picRefresh.Visible = true;
            picSettings.Visible = true;
            picVersion.Visible = true;
        }

        private void grpDeviceList_MouseEnter(object sender, EventArgs e)
        {
            lblScan.Visible = false;
            picRefresh.Visible = false;
            picSettings.Visible = false;
            picVersion.Visible = false;
        }

        private void grpProductPicture_MouseEnter(object sender, EventArgs e)
        {
            lblScan.Visible = true;
            picRefresh.Visible = true;
            picSettings.Visible = true;
            picVersion.Visible = true;
        }

        private void BaseForm_General_MouseEnter(object sender, EventArgs e)
        {
            lblScan.Visible = false;
            picRefresh.Visible = false;
            picSettings.Visible = false;
            picVersion.Visible = false;
        }

        private void tpGeneral_MouseEnter(object sender, EventArgs e)
        {
            lblScan.Visible = false;
            picRefresh.Visible = false;
            picSettings.Visible = false;
            picVersion.Visible = false;
        }

        private void grpDeviceOnline_MouseEnter(object sender, EventArgs e)
        {
            lblScan.Visible = false;
            picRefresh.Visible = false;
            picSettings.Visible = false;
            picVersion.Visible = false;
        }

        private void grpDeviceInformation_MouseEnter(object sender, EventArgs e)
        {
            lblScan.Visible = false;
            picRefresh.Visible = false;
            picSettings.Visible = false;
            picVersion.Visible = false;
        }
        
        /// <summary>
        /// Virtual, so derived windows can set their own size for their own pages; returning to
        /// tpGeneral restores the General size, and the window is repositioned through
        /// Function.ChangeFormPosition in either case.
        /// </summary>
        protected virtual void tbcDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbcDevice.SelectedTab == tpGeneral)
                ChangeFormSize(new Size(728, 340));
            Function.ChangeFormPosition(this);
        }

        /// <summary>
        /// CurrentAutoScaleDimensions is the font's actual size, and the result is truncated. With
        /// a 7 x 14 font, 728 x 340 becomes (int)(728 * 7 / 6) = 849 by (int)(340 * 14 / 12) = 396;
        /// with the design font, 6 x 12, the size is unchanged.
        /// </summary>
        protected void ChangeFormSize(Size size)
        {
            // Sizes are given for the design font (6 x 12); a larger system font scales them up
            // as it scaled the controls.
            this.Size = new Size((int)(size.Width * CurrentAutoScaleDimensions.Width / 6), (int)(size.Height * CurrentAutoScaleDimensions.Height / 12));
        }

        private void picProductPicture_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ScanDeviceOnline();
            }
        }

        /// <summary>
        /// The wait cursor marks a scan or refresh in progress, so a second click during the
        /// three-second wait does nothing.
        /// </summary>
        private void ScanDeviceOnline()
        {
            if (this.Cursor != System.Windows.Forms.Cursors.WaitCursor)
            {
                isReadRemark = false;
                cboDeviceList.Items.Clear();
                deviceOnline.Clear();
                txtSubnetID.Text = "";
                txtDeviceID.Text = "";
                txtModel.Text = "";
                txtMACAddress.Text = "";
                txtDescription.Text = "";
                txtRemark.Text = "";
                this.Cursor = Cursors.WaitCursor;
                picProductPicture.Cursor = Cursors.WaitCursor;
                picRefresh.Cursor = Cursors.WaitCursor;
                picSettings.Cursor = Cursors.WaitCursor;
                lblScan.Cursor = Cursors.WaitCursor;
                // The picture, at y = 20, normally reaches y = 214 and covers the row at y = 201
                // where lblScan and pbrDevice sit; shortening it to 179 uncovers the progress bar,
                // and 194 restores it afterwards.
                picProductPicture.Height = 179;
                pbrDevice.Value = 0;
                picRefresh.Visible = false;
                picSettings.Visible = false;
                picVersion.Visible = false;
                lblScan.Visible = false;
                pbrDevice.Visible = true;
                tbcDevice.Enabled = false;
                // Broadcast to every subnet and device, carrying the device type high byte first
                // so that only devices of this type need to answer. A type of 4660 (0x1234) is
                // sent as 4660 / 256 = 18 (0x12) and 4660 % 256 = 52 (0x34).
                Variable.udpPackage.subnetID = (byte)SubnetID.SID_BROADCAST;
                Variable.udpPackage.deviceID = (byte)DeviceID.DID_BROADCAST;
                Variable.udpPackage.operateCode = (ushort)FuncCode.FC_QUERYDEVICE;
                Variable.udpPackage.addtional = new byte[2];
                Variable.udpPackage.addtional[0] = (byte)(Variable.udpSocket.deviceType / 256);
                Variable.udpPackage.addtional[1] = (byte)(Variable.udpSocket.deviceType % 256);
                Variable.udpSocket.Send();
                // Three one-second waits take the bar to 33, 66 and 99. Replies that reach
                // _OnDataArrival during the waits fill deviceOnline.
                for (int i = 1000; i <= 3000; i += 1000)
                {
                    pbrDevice.Value = 33 * (i / 1000);
                    Function.Delay(1000, false);
                }
                this.Cursor = Cursors.Default;
                picProductPicture.Cursor = Cursors.Hand;
                picRefresh.Cursor = Cursors.Hand;
                picSettings.Cursor = Cursors.Hand;
                lblScan.Cursor = Cursors.Hand;
                picProductPicture.Height = 194;
                picRefresh.Visible = true;
                picSettings.Visible = true;
                picVersion.Visible = true;
                lblScan.Visible = true;
                pbrDevice.Visible = false;
                tbcDevice.Enabled = true;
                // The combo is rebuilt only from entries gathered during this scan, in arrival
                // order. Selecting index 0 raises SelectedIndexChanged, which makes the first
                // device current and fills its boxes.
                foreach (DeviceOnline deviceOnlineInfo in deviceOnline)
                {
                    cboDeviceList.Items.Add(deviceOnlineInfo.deviceList);
                }
                if (cboDeviceList.Items.Count > 0)
                    cboDeviceList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Unlike ScanDeviceOnline, this does not wait: the cursor is restored right after sending,
        /// and the reply fills the boxes whenever it arrives.
        /// </summary>
        private void Refresh_Remark_MACAddress()
        {
            if (this.Cursor != System.Windows.Forms.Cursors.WaitCursor)
            {
                isReadRemark = true;
                txtMACAddress.Text = "";
                txtRemark.Text = "";
                this.Cursor = Cursors.WaitCursor;
                picProductPicture.Cursor = Cursors.WaitCursor;
                picRefresh.Cursor = Cursors.WaitCursor;
                picSettings.Cursor = Cursors.WaitCursor;
                lblScan.Cursor = Cursors.WaitCursor;
                // This is the same query as the scan, but sent to the current device only. Its
                // reply goes through the same handler, which replaces the entry listed for that
                // address and fills the Remark and MAC Address boxes.
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = (ushort)FuncCode.FC_QUERYDEVICE;
                Variable.udpPackage.addtional = new byte[2];
                Variable.udpPackage.addtional[0] = (byte)(Variable.udpSocket.deviceType / 256);
                Variable.udpPackage.addtional[1] = (byte)(Variable.udpSocket.deviceType % 256);
                Variable.udpSocket.Send();
                this.Cursor = Cursors.Default;
                picProductPicture.Cursor = Cursors.Hand;
                picRefresh.Cursor = Cursors.Hand;
                picSettings.Cursor = Cursors.Hand;
                lblScan.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Splits the selected text "subnet-device-model", for example "1-12-" followed by the
        /// model, into 1 and 12, then makes that address current. Model and description come from
        /// the database and remark and MAC from deviceOnline; Find returns a default struct when
        /// the address has no list entry.
        /// </summary>
        private void cboDeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboDeviceList.Items.Count > 0)
            {
                String[] deviceInfo = cboDeviceList.Text.Split('-');
                Variable.subnetID = Byte.Parse(deviceInfo[0]);
                Variable.deviceID = Byte.Parse(deviceInfo[1]);
                txtSubnetID.Text = Variable.subnetID.ToString();
                txtDeviceID.Text = Variable.deviceID.ToString();
                txtModel.Text = DB.ExecuteString("SELECT fModel FROM t_DeviceType WHERE fDeviceType = " + Variable.udpSocket.deviceType.ToString(), DB.ConnectType.ct_OLE);
                txtDescription.Text = DB.ExecuteString("SELECT fDescription FROM t_DeviceInfo " +
                                                                             "WHERE fSubnetID = " + Variable.subnetID.ToString() + " " +
                                                                             "AND fDeviceID = " + Variable.deviceID.ToString(), DB.ConnectType.ct_OLE);
                DeviceOnline deviceOnlineInfo = deviceOnline.Find(delegate(DeviceOnline o) { return o.subnetID == Variable.subnetID && o.deviceID == Variable.deviceID; });
                txtRemark.Text = deviceOnlineInfo.remark;
                txtMACAddress.Text = deviceOnlineInfo.macAddress;
            }
        }

        /// <summary>
        /// This reloads the fields from the local database and the scan list for the current
        /// address, then asks the device for its remark and MAC.
        /// </summary>
        private void picRefresh_MouseClick(object sender, MouseEventArgs e)
        {
            // Without a combo entry there is no current device, so the click does nothing.
            if (e.Button == MouseButtons.Left)
            {
                // 处理对一个设备编辑的情况
                if (cboDeviceList.Items.Count > 0)
                {
                    txtSubnetID.Text = Variable.subnetID.ToString();
                    txtDeviceID.Text = Variable.deviceID.ToString();
                    txtModel.Text = DB.ExecuteString("SELECT fModel FROM t_DeviceType WHERE fDeviceType = " + Variable.udpSocket.deviceType.ToString(), DB.ConnectType.ct_OLE);
                    txtDescription.Text = DB.ExecuteString("SELECT fDescription FROM t_DeviceInfo " +
                                                                                 "WHERE fSubnetID = " + Variable.subnetID.ToString() + " " +
                                                                                 "AND fDeviceID = " + Variable.deviceID.ToString(), DB.ConnectType.ct_OLE);
                    DeviceOnline deviceOnlineInfo = deviceOnline.Find(delegate(DeviceOnline o) { return o.subnetID == Variable.subnetID && o.deviceID == Variable.deviceID; });
                    txtRemark.Text = deviceOnlineInfo.remark;
                    txtMACAddress.Text = deviceOnlineInfo.macAddress;
                    Refresh_Remark_MACAddress();
                }
            }
        }

        /// <summary>
        /// With one other page the click opens it directly. With more, a context menu lists every
        /// page after tpGeneral, and each item's Tag holds its page index for
        /// BaseForm_General_Click. The menu is cleared before it is rebuilt, so earlier items and
        /// their handlers are dropped. With only tpGeneral, nothing happens.
        /// </summary>
        private void picSettings_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (tbcDevice.TabCount == 2)
                {
                    tbcDevice.SelectedTab = tbcDevice.TabPages[1];
                }
                else if (tbcDevice.TabCount > 2)
                {
                    cmsDevice.Items.Clear();
                    for (int i = 1; i < tbcDevice.TabCount; i++)
                    {
                        cmsDevice.Items.Add(tbcDevice.TabPages[i].Text, imlImages.Images["TabPage"]);
                        cmsDevice.Items[cmsDevice.Items.Count - 1].Tag = i;
                        cmsDevice.Items[cmsDevice.Items.Count - 1].Click += new EventHandler(BaseForm_General_Click);
                    }
                    cmsDevice.Show(picSettings, e.X, e.Y);
                }
            }
        }

        private void BaseForm_General_Click(object sender, EventArgs e)
        {
            tbcDevice.SelectedTab = tbcDevice.TabPages[(int)(sender as ToolStripItem).Tag];
        }

        /// <summary>
        /// Current IDs of 0 mean no device has been chosen, because FormClosed resets both to 0; a
        /// 0 ID in either place suppresses the request. The request has no payload, and the reply
        /// is shown by the FC_READVER_ACK branch.
        /// </summary>
        private void picVersion_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (Variable.subnetID != 0 && Variable.deviceID != 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    Variable.udpPackage.subnetID = Variable.subnetID;
                    Variable.udpPackage.deviceID = Variable.deviceID;
                    Variable.udpPackage.operateCode = (ushort)FuncCode.FC_READVER;
                    Variable.udpPackage.addtional = null;
                    Variable.udpSocket.Send();
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: empty subnet, empty device, then a
        /// MAC that is not 23 characters long. Only then are the two IDs parsed.
        /// </summary>
        private void btnSave_SubnetID_DeviceID_Click(object sender, EventArgs e)
        {
            if (txtSubnetID.Text.Trim() == "")
            {
                MessageBox.Show("The \"Subnet ID\" can not be null!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtSubnetID.Focus();
            }
            else if (txtDeviceID.Text.Trim() == "")
            {
                MessageBox.Show("The \"Device ID\" can not be null!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtDeviceID.Focus();
            }
            else if (txtMACAddress.Text.Trim() == "" || txtMACAddress.Text.Trim().Length != 23)
            {
                MessageBox.Show("Incorrect \"MAC Address\"!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                Byte newSubnetID, newDeviceID;
                if (!Byte.TryParse(txtSubnetID.Text, out newSubnetID) || !Byte.TryParse(txtDeviceID.Text, out newDeviceID))
                {
                    MessageBox.Show("The \"Subnet ID\" and \"Device ID\" must be 0 to 255!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The request goes to the current address, that is, the old one, and the device
                // answers with FC_SETUPSUBNET_ACK. Payload: bytes 0 to 7 are the eight MAC bytes,
                // byte 8 is the new subnet ID, byte 9 is the new device ID.
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = (ushort)FuncCode.FC_SETUPSUBNET;
                Variable.udpPackage.addtional = new byte[10];
                // The 23-character MAC splits on its dots into eight two-digit hex groups, each
                // parsed base 16 into one payload byte, for example "0A" into 10.
                String[] strMAC = txtMACAddress.Text.Trim().Split('.');
                for (int i = 0; i < strMAC.Length; i++)
                    Variable.udpPackage.addtional[i] = (byte)Convert.ToInt32(strMAC[i], 16);
                // Byte.TryParse accepts 0 to 255 only. Three-digit text above that, such as 300,
                // is refused with a message before the packet is built.
                Variable.udpPackage.addtional[8] = newSubnetID;
                Variable.udpPackage.addtional[9] = newDeviceID;
                Variable.udpSocket.Send();
            }
        }

        /// <summary>
        /// Updates the t_DeviceInfo row for the current address, or inserts one if none exists. All
        /// four text fields are written, not only the description, so the row matches the boxes;
        /// the statement is the same as the one in the FC_SETUPSUBNET_ACK branch.
        /// </summary>
        private void btnSave_Description_Click(object sender, EventArgs e)
        {
            sql = "SELECT * FROM t_DeviceInfo WHERE fSubnetID = " + Variable.subnetID.ToString() + " AND fDeviceID = " + Variable.deviceID.ToString();

            DataRow dataRow = DB.ExecuteDataRow(sql, DB.ConnectType.ct_OLE);

            if (dataRow != null)
            {
                sql = "UPDATE t_DeviceInfo SET ";
                sql += "fModel = '" + SqlText(txtModel.Text) + "', ";
                sql += "fMACAddress = '" + SqlText(txtMACAddress.Text) + "', ";
                sql += "fDescription = '" + SqlText(txtDescription.Text.Trim()) + "', ";
                sql += "fRemark = '" + SqlText(txtRemark.Text.Trim()) + "' ";
                sql += "WHERE fSubnetID = " + Variable.subnetID.ToString() + " ";
                sql += "AND fDeviceID = " + Variable.deviceID.ToString();
            }
            else
            {
                sql = "INSERT INTO t_DeviceInfo VALUES(";
                sql += Variable.subnetID.ToString() + ", ";
                sql += Variable.deviceID.ToString() + ", '";
                sql += SqlText(txtModel.Text) + "', '";
                sql += SqlText(txtMACAddress.Text) + "', '";
                sql += SqlText(txtDescription.Text.Trim()) + "', '";
                sql += SqlText(txtRemark.Text.Trim()) + "')";
            }

            DB.ExecuteNonQuery(sql, DB.ConnectType.ct_OLE);
            MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The remark is sent as exactly 20 bytes: all 20 are set to 0x20 (space), then the trimmed
        /// remark's ASCII bytes are copied over the front. For example, "Hall" fills bytes 0 to 3
        /// and leaves 16 spaces, which the query-reply branch trims off. ASCII encoding turns each
        /// non-ASCII character into '?'. txtRemark's MaxLength is 20.
        /// </summary>
        private void btnSave_Remark_Click(object sender, EventArgs e)
        {
            // 写备注
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.addtional = new byte[20];
            Variable.udpPackage.operateCode = (ushort)FuncCode.FC_SETBACK;
            for (int i = 0; i < 20; i++)
                Variable.udpPackage.addtional[i] = 0x20;
            byte[] remark = Encoding.ASCII.GetBytes(txtRemark.Text.Trim());
            Array.Copy(remark, Variable.udpPackage.addtional, remark.Length);
            Variable.udpSocket.Send();
        }

        /// <summary>
        /// Clearing the current address makes picVersion refuse requests. The t_DeviceOnline rows
        /// for this type are replaced by the combo's entries, with each entry's index as its order
        /// value; InitDeviceList later reads them back with ORDER BY fOrder.
        /// </summary>
        private void BaseForm_General_FormClosed(object sender, FormClosedEventArgs e)
        {
            Variable.subnetID = 0;
            Variable.deviceID = 0;
            sql = "DELETE FROM t_DeviceOnline WHERE fDeviceType = " + Variable.udpSocket.deviceType.ToString();
            DB.ExecuteNonQuery(sql, DB.ConnectType.ct_OLE);
            if (cboDeviceList.Items.Count > 0)
            {
                for (int i = 0; i < cboDeviceList.Items.Count; i++)
                {
                    sql = "INSERT INTO t_DeviceOnline VALUES(" + Variable.udpSocket.deviceType.ToString() + ", " + i.ToString() + ", '" + SqlText(cboDeviceList.Items[i].ToString()) + "')";
                    DB.ExecuteNonQuery(sql, DB.ConnectType.ct_OLE);
                }
            }
        }
        #endregion

        #region 窗体设计器生成的代码
        protected System.Windows.Forms.GroupBox grpProductPicture;
        protected System.Windows.Forms.PictureBox picProductPicture;
        protected System.Windows.Forms.GroupBox grpDeviceInformation;
        protected System.Windows.Forms.Button btnSave_Remark;
        protected System.Windows.Forms.Button btnSave_Description;
        protected System.Windows.Forms.TextBox txtRemark;
        protected System.Windows.Forms.Label lblRemark;
        protected System.Windows.Forms.TextBox txtDescription;
        protected System.Windows.Forms.Label lblDescription;
        protected System.Windows.Forms.TextBox txtMACAddress;
        protected System.Windows.Forms.Label lblMACAddress;
        protected System.Windows.Forms.TextBox txtModel;
        protected System.Windows.Forms.Label lblModel;
        protected System.Windows.Forms.Button btnSave_SubnetID_DeviceID;
        protected System.Windows.Forms.TextBox txtDeviceID;
        protected System.Windows.Forms.Label lblDeviceID;
        protected System.Windows.Forms.TextBox txtSubnetID;
        protected System.Windows.Forms.Label lblSubnetID;
        protected System.Windows.Forms.TabControl tbcDevice;
        protected System.Windows.Forms.TabPage tpGeneral;
        protected System.Windows.Forms.Label lblScan;
        protected System.Windows.Forms.PictureBox picSettings;
        protected System.Windows.Forms.PictureBox picRefresh;
        /// <summary>
        /// Shares lblScan's position and size, (7, 201) and 219 x 12, so ScanDeviceOnline shows one
        /// and hides the other.
        /// </summary>
        private System.Windows.Forms.ProgressBar pbrDevice;
        /// <summary>
        /// Holds no items at design time; picSettings_MouseClick fills it with one item per extra
        /// tab page each time it is shown.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsDevice;
        /// <summary>
        /// The image under the key "TabPage" is the icon picSettings_MouseClick gives each
        /// context-menu item.
        /// </summary>
        private System.Windows.Forms.ImageList imlImages;
        protected System.Windows.Forms.GroupBox grpDeviceList;
        private System.Windows.Forms.ComboBox cboDeviceList;
        protected System.Windows.Forms.PictureBox picVersion;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which holds cmsDevice and imlImages, then
        /// lets the base form dispose its controls.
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
        /// Builds the General tab: the device list combo and the product picture group on the left,
        /// the device information group on the right. The three tool icons and the scan hint start
        /// hidden, and the MAC and model boxes are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm_General));
            this.grpProductPicture = new System.Windows.Forms.GroupBox();
            this.picVersion = new System.Windows.Forms.PictureBox();
            this.picSettings = new System.Windows.Forms.PictureBox();
            this.picRefresh = new System.Windows.Forms.PictureBox();
            this.lblScan = new System.Windows.Forms.Label();
            this.pbrDevice = new System.Windows.Forms.ProgressBar();
            this.picProductPicture = new System.Windows.Forms.PictureBox();
            this.grpDeviceInformation = new System.Windows.Forms.GroupBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtMACAddress = new System.Windows.Forms.TextBox();
            this.lblMACAddress = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.btnSave_Remark = new System.Windows.Forms.Button();
            this.btnSave_Description = new System.Windows.Forms.Button();
            this.btnSave_SubnetID_DeviceID = new System.Windows.Forms.Button();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.lblDeviceID = new System.Windows.Forms.Label();
            this.txtSubnetID = new System.Windows.Forms.TextBox();
            this.lblSubnetID = new System.Windows.Forms.Label();
            this.tbcDevice = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.grpDeviceList = new System.Windows.Forms.GroupBox();
            this.cboDeviceList = new System.Windows.Forms.ComboBox();
            this.cmsDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imlImages = new System.Windows.Forms.ImageList(this.components);
            this.grpProductPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProductPicture)).BeginInit();
            this.grpDeviceInformation.SuspendLayout();
            this.tbcDevice.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.grpDeviceList.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpProductPicture
            // 
            this.grpProductPicture.Controls.Add(this.picVersion);
            this.grpProductPicture.Controls.Add(this.picSettings);
            this.grpProductPicture.Controls.Add(this.picRefresh);
            this.grpProductPicture.Controls.Add(this.lblScan);
            this.grpProductPicture.Controls.Add(this.pbrDevice);
            this.grpProductPicture.Controls.Add(this.picProductPicture);
            this.grpProductPicture.Location = new System.Drawing.Point(6, 60);
            this.grpProductPicture.Name = "grpProductPicture";
            this.grpProductPicture.Size = new System.Drawing.Size(233, 220);
            this.grpProductPicture.TabIndex = 0;
            this.grpProductPicture.TabStop = false;
            this.grpProductPicture.Text = "Product Picture";
            // 
            // picVersion
            // 
            this.picVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picVersion.Image = ((System.Drawing.Image)(resources.GetObject("picVersion.Image")));
            this.picVersion.Location = new System.Drawing.Point(203, 68);
            this.picVersion.Name = "picVersion";
            this.picVersion.Size = new System.Drawing.Size(22, 22);
            this.picVersion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picVersion.TabIndex = 6;
            this.picVersion.TabStop = false;
            this.picVersion.Visible = false;
            // 
            // picSettings
            // 
            this.picSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSettings.Image = ((System.Drawing.Image)(resources.GetObject("picSettings.Image")));
            this.picSettings.Location = new System.Drawing.Point(203, 45);
            this.picSettings.Name = "picSettings";
            this.picSettings.Size = new System.Drawing.Size(22, 22);
            this.picSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSettings.TabIndex = 5;
            this.picSettings.TabStop = false;
            this.picSettings.Visible = false;
            // 
            // picRefresh
            // 
            this.picRefresh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRefresh.Image = ((System.Drawing.Image)(resources.GetObject("picRefresh.Image")));
            this.picRefresh.Location = new System.Drawing.Point(203, 22);
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.Size = new System.Drawing.Size(22, 22);
            this.picRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRefresh.TabIndex = 4;
            this.picRefresh.TabStop = false;
            this.picRefresh.Visible = false;
            // 
            // lblScan
            // 
            this.lblScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblScan.ForeColor = System.Drawing.Color.Red;
            this.lblScan.Location = new System.Drawing.Point(7, 201);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(219, 12);
            this.lblScan.TabIndex = 1;
            this.lblScan.Text = "Click the picture to scan";
            this.lblScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblScan.Visible = false;
            // 
            // pbrDevice
            // 
            this.pbrDevice.Location = new System.Drawing.Point(7, 201);
            this.pbrDevice.Name = "pbrDevice";
            this.pbrDevice.Size = new System.Drawing.Size(219, 12);
            this.pbrDevice.TabIndex = 4;
            this.pbrDevice.Visible = false;
            // 
            // picProductPicture
            // 
            this.picProductPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picProductPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picProductPicture.Location = new System.Drawing.Point(6, 20);
            this.picProductPicture.Name = "picProductPicture";
            this.picProductPicture.Size = new System.Drawing.Size(221, 194);
            this.picProductPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picProductPicture.TabIndex = 0;
            this.picProductPicture.TabStop = false;
            // 
            // grpDeviceInformation
            // 
            this.grpDeviceInformation.Controls.Add(this.txtRemark);
            this.grpDeviceInformation.Controls.Add(this.lblRemark);
            this.grpDeviceInformation.Controls.Add(this.txtDescription);
            this.grpDeviceInformation.Controls.Add(this.lblDescription);
            this.grpDeviceInformation.Controls.Add(this.txtMACAddress);
            this.grpDeviceInformation.Controls.Add(this.lblMACAddress);
            this.grpDeviceInformation.Controls.Add(this.txtModel);
            this.grpDeviceInformation.Controls.Add(this.lblModel);
            this.grpDeviceInformation.Controls.Add(this.btnSave_Remark);
            this.grpDeviceInformation.Controls.Add(this.btnSave_Description);
            this.grpDeviceInformation.Controls.Add(this.btnSave_SubnetID_DeviceID);
            this.grpDeviceInformation.Controls.Add(this.txtDeviceID);
            this.grpDeviceInformation.Controls.Add(this.lblDeviceID);
            this.grpDeviceInformation.Controls.Add(this.txtSubnetID);
            this.grpDeviceInformation.Controls.Add(this.lblSubnetID);
            this.grpDeviceInformation.Location = new System.Drawing.Point(245, 6);
            this.grpDeviceInformation.Name = "grpDeviceInformation";
            this.grpDeviceInformation.Size = new System.Drawing.Size(463, 274);
            this.grpDeviceInformation.TabIndex = 1;
            this.grpDeviceInformation.TabStop = false;
            this.grpDeviceInformation.Text = "Device Information";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(115, 201);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark.Size = new System.Drawing.Size(261, 67);
            this.txtRemark.TabIndex = 15;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(6, 204);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(47, 12);
            this.lblRemark.TabIndex = 14;
            this.lblRemark.Text = "Remark:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(115, 128);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(261, 67);
            this.txtDescription.TabIndex = 13;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 131);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(77, 12);
            this.lblDescription.TabIndex = 12;
            this.lblDescription.Text = "Description:";
            // 
            // txtMACAddress
            // 
            this.txtMACAddress.BackColor = System.Drawing.SystemColors.Info;
            this.txtMACAddress.Location = new System.Drawing.Point(115, 101);
            this.txtMACAddress.Name = "txtMACAddress";
            this.txtMACAddress.ReadOnly = true;
            this.txtMACAddress.Size = new System.Drawing.Size(261, 21);
            this.txtMACAddress.TabIndex = 11;
            this.txtMACAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMACAddress
            // 
            this.lblMACAddress.AutoSize = true;
            this.lblMACAddress.Location = new System.Drawing.Point(6, 104);
            this.lblMACAddress.Name = "lblMACAddress";
            this.lblMACAddress.Size = new System.Drawing.Size(77, 12);
            this.lblMACAddress.TabIndex = 10;
            this.lblMACAddress.Text = "MAC Address:";
            // 
            // txtModel
            // 
            this.txtModel.BackColor = System.Drawing.SystemColors.Info;
            this.txtModel.Location = new System.Drawing.Point(115, 74);
            this.txtModel.Name = "txtModel";
            this.txtModel.ReadOnly = true;
            this.txtModel.Size = new System.Drawing.Size(261, 21);
            this.txtModel.TabIndex = 9;
            this.txtModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(6, 77);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(41, 12);
            this.lblModel.TabIndex = 8;
            this.lblModel.Text = "Model:";
            // 
            // btnSave_Remark
            // 
            this.btnSave_Remark.Location = new System.Drawing.Point(382, 199);
            this.btnSave_Remark.Name = "btnSave_Remark";
            this.btnSave_Remark.Size = new System.Drawing.Size(75, 23);
            this.btnSave_Remark.TabIndex = 7;
            this.btnSave_Remark.Text = "Save";
            this.btnSave_Remark.UseVisualStyleBackColor = true;
            // 
            // btnSave_Description
            // 
            this.btnSave_Description.Location = new System.Drawing.Point(382, 126);
            this.btnSave_Description.Name = "btnSave_Description";
            this.btnSave_Description.Size = new System.Drawing.Size(75, 23);
            this.btnSave_Description.TabIndex = 7;
            this.btnSave_Description.Text = "Save";
            this.btnSave_Description.UseVisualStyleBackColor = true;
            // 
            // btnSave_SubnetID_DeviceID
            // 
            this.btnSave_SubnetID_DeviceID.Location = new System.Drawing.Point(382, 45);
            this.btnSave_SubnetID_DeviceID.Name = "btnSave_SubnetID_DeviceID";
            this.btnSave_SubnetID_DeviceID.Size = new System.Drawing.Size(75, 23);
            this.btnSave_SubnetID_DeviceID.TabIndex = 7;
            this.btnSave_SubnetID_DeviceID.Text = "Save";
            this.btnSave_SubnetID_DeviceID.UseVisualStyleBackColor = true;
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.Location = new System.Drawing.Point(115, 47);
            this.txtDeviceID.MaxLength = 3;
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.Size = new System.Drawing.Size(261, 21);
            this.txtDeviceID.TabIndex = 6;
            this.txtDeviceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDeviceID
            // 
            this.lblDeviceID.AutoSize = true;
            this.lblDeviceID.Location = new System.Drawing.Point(6, 50);
            this.lblDeviceID.Name = "lblDeviceID";
            this.lblDeviceID.Size = new System.Drawing.Size(65, 12);
            this.lblDeviceID.TabIndex = 5;
            this.lblDeviceID.Text = "Device ID:";
            // 
            // txtSubnetID
            // 
            this.txtSubnetID.Location = new System.Drawing.Point(115, 20);
            this.txtSubnetID.MaxLength = 3;
            this.txtSubnetID.Name = "txtSubnetID";
            this.txtSubnetID.Size = new System.Drawing.Size(261, 21);
            this.txtSubnetID.TabIndex = 4;
            this.txtSubnetID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSubnetID
            // 
            this.lblSubnetID.AutoSize = true;
            this.lblSubnetID.Location = new System.Drawing.Point(6, 23);
            this.lblSubnetID.Name = "lblSubnetID";
            this.lblSubnetID.Size = new System.Drawing.Size(65, 12);
            this.lblSubnetID.TabIndex = 3;
            this.lblSubnetID.Text = "Subnet ID:";
            // 
            // tbcDevice
            // 
            this.tbcDevice.Controls.Add(this.tpGeneral);
            this.tbcDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcDevice.Location = new System.Drawing.Point(0, 0);
            this.tbcDevice.Name = "tbcDevice";
            this.tbcDevice.SelectedIndex = 0;
            this.tbcDevice.Size = new System.Drawing.Size(722, 312);
            this.tbcDevice.TabIndex = 3;
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.grpDeviceList);
            this.tpGeneral.Controls.Add(this.grpProductPicture);
            this.tpGeneral.Controls.Add(this.grpDeviceInformation);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(714, 286);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "General";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // grpDeviceList
            // 
            this.grpDeviceList.Controls.Add(this.cboDeviceList);
            this.grpDeviceList.Location = new System.Drawing.Point(6, 6);
            this.grpDeviceList.Name = "grpDeviceList";
            this.grpDeviceList.Size = new System.Drawing.Size(233, 48);
            this.grpDeviceList.TabIndex = 2;
            this.grpDeviceList.TabStop = false;
            this.grpDeviceList.Text = "Device List";
            // 
            // cboDeviceList
            // 
            this.cboDeviceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeviceList.FormattingEnabled = true;
            this.cboDeviceList.Location = new System.Drawing.Point(6, 20);
            this.cboDeviceList.Name = "cboDeviceList";
            this.cboDeviceList.Size = new System.Drawing.Size(221, 20);
            this.cboDeviceList.TabIndex = 4;
            // 
            // cmsDevice
            // 
            this.cmsDevice.Name = "cmsDevice";
            this.cmsDevice.Size = new System.Drawing.Size(61, 4);
            // 
            // imlImages
            // 
            this.imlImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlImages.ImageStream")));
            this.imlImages.TransparentColor = System.Drawing.Color.Transparent;
            this.imlImages.Images.SetKeyName(0, "TabPage1");
            this.imlImages.Images.SetKeyName(1, "TabPage2");
            this.imlImages.Images.SetKeyName(2, "TabPage3");
            this.imlImages.Images.SetKeyName(3, "TabPage");
            // 
            // BaseForm_General
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(722, 312);
            this.Controls.Add(this.tbcDevice);
            this.Name = "BaseForm_General";
            this.ShowInTaskbar = true;
            this.grpProductPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProductPicture)).EndInit();
            this.grpDeviceInformation.ResumeLayout(false);
            this.grpDeviceInformation.PerformLayout();
            this.tbcDevice.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.grpDeviceList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
