using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Products
{
    public static class Function
    {
        /// <summary>
        /// Waits the given time while the message loop runs, so replies marshalled to a window
        /// are handled during the wait. With isSleep the thread rests briefly between rounds.
        /// </summary>
        public static void Delay(double milliseconds, bool isSleep = true)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (stopwatch.Elapsed.TotalMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (isSleep) Thread.Sleep(1);
            }
        }

        /// <summary>
        /// KeyPress handler that lets only digits and control keys (e.g. Backspace) through.
        /// </summary>
        public static void OnlyInputFigure(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Centres the window on the working area of its screen, e.g. after a size change.
        /// </summary>
        public static void ChangeFormPosition(Form form)
        {
            Rectangle area = Screen.FromControl(form).WorkingArea;
            form.Left = area.Left + (area.Width - form.Width) / 2;
            form.Top = area.Top + (area.Height - form.Height) / 2;
        }

        public static string GetDeviceModel(ushort deviceType)
        {
            return DB.ExecuteString("SELECT fModel FROM t_DeviceType WHERE fDeviceType = @p0", DB.ConnectType.ct_OLE, (int)deviceType);
        }

        /// <summary>
        /// The text of parameter id in list type of Variable.dtKeyFunction; "" when there is none.
        /// </summary>
        public static string GetKeyFunctionDesc(string type, int id)
        {
            foreach (DataRow row in Variable.dtKeyFunction.Rows)
                if (row["fType"].ToString() == type && Convert.ToInt32(row["fID"]) == id)
                    return row["fDescription"].ToString();
            return "";
        }

        /// <summary>
        /// The id of the text description in list type of Variable.dtKeyFunction; -1 when there
        /// is none.
        /// </summary>
        public static int GetKeyFunctionID(string type, string description)
        {
            foreach (DataRow row in Variable.dtKeyFunction.Rows)
                if (row["fType"].ToString() == type && row["fDescription"].ToString() == description)
                    return Convert.ToInt32(row["fID"]);
            return -1;
        }
    }
}
