/*
 * Base window for the application's forms: it wires the tray icon and its menu, closes on Escape,
 * and forwards packets from the shared UDP socket to the UI thread. A derived form calls BaseInit,
 * which opens the database, reads the default language into Variable.language and subscribes
 * DataArrival to the socket; FormClosed removes that subscription. Packets reach the virtual
 * _OnDataArrival, and ShowMessage turns message codes into text in the current language.
 */
using System;
using System.Windows.Forms;

namespace Products
{
    public partial class BaseForm : Form
    {
        /// <summary>
        /// Scratch query text shared with derived forms; each lookup overwrites it before running.
        /// </summary>
        protected string sql = string.Empty;
        public BaseForm()
        {
            // Handlers are attached after this call because it creates the tray icon and the menu
            // items they hook into.
            InitializeComponent();
            this.KeyDown += new KeyEventHandler(BaseForm_KeyDown);
            this.Resize += new EventHandler(BaseForm_Resize);
            this.FormClosed += new FormClosedEventHandler(BaseForm_FormClosed);
            nyiApplication.MouseClick += new MouseEventHandler(nyiApplication_MouseClick);
            tsmShowMainWindow.Click += new EventHandler(tsmShowMainWindow_Click);
            tsmExitSystem.Click += new EventHandler(tsmExitSystem_Click);
        }

        /// <summary>
        /// 数据到达
        /// </summary>
        private delegate void OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional);
        /// <summary>
        /// Called by the socket, possibly off the UI thread; Invoke runs _OnDataArrival on the UI
        /// thread and blocks until it returns. Before the window handle exists the packet is
        /// dropped, and any exception from Invoke or the override is discarded.
        /// </summary>
        private void DataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            try
            {
                // Invoke passes these by position, so the order must match the OnDataArrival
                // parameters.
                object[] objs ={ subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional };
                if(IsHandleCreated)
                this.Invoke(new OnDataArrival(_OnDataArrival), objs);
            }
            catch (Exception) { }
        }
        protected virtual void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional) { }

        /// <summary>
        /// The database is opened first because the language query needs it. FormClosed removes one
        /// subscription, so this pairs with a single call per form.
        /// </summary>
        protected virtual void BaseInit()
        {
            if (!DB.isOpen) DB.Open(DB.ConnectType.ct_OLE);

            sql = "SELECT fID FROM t_Language WHERE fDefault = True";
            Variable.language = DB.ExecuteInt(sql, DB.ConnectType.ct_OLE);
           
            if (!Variable.udpSocket.isStarted) Variable.udpSocket.Start();
            Variable.udpSocket.DataArrival += new UDPSocket.DataArrivalEventHandler(DataArrival);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal, e.g. it's becomes
        /// it''s; null gives an empty string.
        /// </summary>
        protected static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        protected void ShowMessage(string titleCode, string messageCode, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            string title, message;
            // Both texts come from the message table for the current language; the message becomes
            // the box body and the title its caption.
            title = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + Variable.language.ToString() + " AND fMessageCode = '" + SqlText(titleCode) + "'", DB.ConnectType.ct_OLE);
            message = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + Variable.language.ToString() + " AND fMessageCode = '" + SqlText(messageCode) + "'", DB.ConnectType.ct_OLE);
            //ShowMessage,与语言包结合
            MessageBox.Show(message, title, buttons, icon);
        }

        #region system menu
        private void BaseForm_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the taskbar button and shows a 2000 ms hint, leaving the tray icon
            // as the way back; restoring brings the button back, and Maximized leaves it
            // unchanged.
            if (this.WindowState == FormWindowState.Normal) this.ShowInTaskbar = true;
            else if (this.WindowState == FormWindowState.Minimized)
            {
                this.ShowInTaskbar = false;
                nyiApplication.ShowBalloonTip(2000, "Information", "  Left Click:Show Main Window\r\n  Right Click:Show System Menu", ToolTipIcon.Info);
            }
        }

        private void nyiApplication_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button acts here; the right button opens the tray menu attached in the
            // designer.
            if (e.Button == MouseButtons.Left)
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                    this.Activate();
                }
                else
                {
                    this.Activate();
                }
        }

        private void tsmShowMainWindow_Click(object sender, EventArgs e)
        {
            // A minimized window is only restored here, not activated, unlike the left-click path.
            if (this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal;
            else this.Activate();
        }

        private void tsmExitSystem_Click(object sender, EventArgs e)
        {
            // This ends the message loop of the current thread, closing every form on it, not only
            // this one. The tray icon is taken down first, as it is below when a window closes.
            nyiApplication.Visible = false;
            Application.ExitThread();
        }

        private void BaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate instance removes the earlier one because delegates compare equal by
            // target and method.
            Variable.udpSocket.DataArrival -= new UDPSocket.DataArrivalEventHandler(DataArrival);
            // Mono does not put the icon in the components container, so disposing the window
            // leaves it shown until the finalizer, which fails once the display is closed.
            nyiApplication.Visible = false;
        }
        #endregion

        protected virtual void BaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
