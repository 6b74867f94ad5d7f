/*
 * Lets the user edit the delay of each type-0 dry contact copied from a caller's grid and sends
 * each changed delay to the device. On load, the matching rows are copied into dgvDelay, each with
 * a 0/1 type ID, its delay text and a normal status icon. Clicking a delay cell lays one shared
 * mm:ss picker over it. Picker changes rewrite the current row, or every row when chkSync is
 * checked, and mark them modified. Save sends a 0xD20C packet for each marked row through the
 * shared Variable.udpPackage, and 0xD20D replies set a row back to normal or to error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Products
{
    public partial class frmModify_Delay : BaseForm_Language
    {
        /// <summary>
        /// A single picker serves every cell; each click moves it over the clicked cell and makes
        /// dgvDelay its parent.
        /// </summary>
        DateTimePicker date = new DateTimePicker();
        /// <summary>
        /// The caller's grid is read only in Load and must have colType_Value, colNO, colStatus and
        /// colDelay columns.
        /// </summary>
        DataGridView dgv;

        public frmModify_Delay(DataGridView dgv)
        {
            InitializeComponent();

            this.dgv = dgv;

            this.Load += new EventHandler(frmModify_Delay_Load);

            dgvDelay.CellClick += new DataGridViewCellEventHandler(dgvDelay_CellClick);
            dgvDelay.CellLeave += new DataGridViewCellEventHandler(dgvDelay_CellLeave);

            btnSave.Click += new EventHandler(btnSave_Click);
        }

        private void frmModify_Delay_Load(object sender, EventArgs e)
        {
            BaseInit();

            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Only rows of type 0 are copied; a null or non-numeric cell value makes int.Parse
                // throw and stops the load.
                if (int.Parse(row.Cells["colType_Value"].Value.ToString()) == 0)
                {
                    dgvDelay.Rows.Add(1);
                    dgvDelay.Rows[dgvDelay.Rows.Count - 1].Cells["colNO"].Value = row.Cells["colNO"].Value;
                    // The type ID is 0 when the source status is "OFF" and 1 otherwise; together
                    // with the contact number it identifies the row in saves and replies.
                    if (row.Cells["colStatus"].Value.ToString() == "OFF")
                    {
                        dgvDelay.Rows[dgvDelay.Rows.Count - 1].Cells["colType_ID"].Value = 0;
                    }
                    else
                    {
                        dgvDelay.Rows[dgvDelay.Rows.Count - 1].Cells["colType_ID"].Value = 1;
                    }
                    dgvDelay.Rows[dgvDelay.Rows.Count - 1].Cells["colDelay"].Value = row.Cells["colDelay"].Value;
                    // Status value 0 means normal, 1 modified and 2 error; Save sends any row
                    // above 0, so error rows are sent again.
                    dgvDelay.Rows[dgvDelay.Rows.Count - 1].Cells["colStatus_Value"].Value = 0;
                    dgvDelay.Rows[dgvDelay.Rows.Count - 1].Cells["colStatus"].Value = picNormal.Image;
                }
            }
        }

        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            switch (operateCode)
            {
                #region 0xD20D(Reset Result)
                case 0xD20D:

                    DataGridViewRow r = null;
                    foreach (DataGridViewRow row in dgvDelay.Rows)
                    {
                        // The reply carries a zero-based contact number in byte 1 and the type ID
                        // in byte 2; for example, byte 1 = 2 matches the row whose NO is 3.
                        if (byte.Parse(row.Cells["colNO"].Value.ToString()) == addtional[1] + 1 && byte.Parse(row.Cells["colType_ID"].Value.ToString()) == addtional[2])
                        {
                            r = row;
                            break;
                        }
                    }

                    // A reply that matches no row is ignored.
                    if (r == null)
                        break;

                    // 0xF8 marks success; any other code marks the row as an error.
                    if (addtional[0] == 0xF8)
                    {
                        r.Cells["colStatus_Value"].Value = 0;
                        r.Cells["colStatus"].Value = picNormal.Image;
                    }
                    else
                    {
                        r.Cells["colStatus_Value"].Value = 2;
                        r.Cells["colStatus"].Value = picError.Image;
                    }

                    break;

                #endregion
            }
        }

        private void dgvDelay_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 2 is colDelay, because the hidden colType_ID still counts at index 1.
            if (e.RowIndex != -1 && e.ColumnIndex == 2)
            {
                Rectangle rect = dgvDelay.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                date.Top = rect.Top;
                date.Left = rect.Left;
                date.Height = rect.Height;
                date.Width = rect.Width;
                date.Parent = dgvDelay;
                date.Format = DateTimePickerFormat.Custom;
                date.CustomFormat = "mm:ss";
                date.ShowUpDown = true;
                date.Visible = true;
                // Prefixing "00:" makes DateTime.Parse read "m:ss" as minutes and seconds, e.g.
                // "2:30" becomes "00:2:30", which is 2 min 30 s.
                string time = "00:" + dgvDelay.CurrentCell.Value.ToString();
                date.Value = DateTime.Parse(time);
                date.ValueChanged += new EventHandler(date_ValueChanged);
                // Calling the handler at once writes the value back and marks the row, or all
                // rows, as modified before any change is made.
                date_ValueChanged(null, null);
            }
        }

        private void date_ValueChanged(object sender, EventArgs e)
        {
            if (chkSync.CheckState == CheckState.Checked)
            {
                foreach (DataGridViewRow row in dgvDelay.Rows)
                {
                    // Parts are not zero-padded, e.g. 1 min 5 s gives "1:5"; Save's split on ':'
                    // still parses this.
                    row.Cells["colDelay"].Value = date.Value.Minute.ToString() + ":" + date.Value.Second.ToString();
                    row.Cells["colStatus_Value"].Value = 1;
                    row.Cells["colStatus"].Value = picModify.Image;
                }
            }
            else
            {
                dgvDelay.CurrentRow.Cells["colDelay"].Value = date.Value.Minute.ToString() + ":" + date.Value.Second.ToString();
                dgvDelay.CurrentRow.Cells["colStatus_Value"].Value = 1;
                dgvDelay.CurrentRow.Cells["colStatus"].Value = picModify.Image;
            }
        }

        private void dgvDelay_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            date.Visible = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dgvDelay.Rows.Count > 0)
            {
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD20C;

                // One 4-byte payload is reused, and every byte of it is overwritten before each
                // send.
                Variable.udpPackage.addtional = new byte[4];
                foreach (DataGridViewRow row in dgvDelay.Rows)
                {
                    if (int.Parse(row.Cells["colStatus_Value"].Value.ToString()) > 0)
                    {
                        // The contact number goes back to zero-based, matching the reply format.
                        Variable.udpPackage.addtional[0] = (byte)(byte.Parse(row.Cells["colNO"].Value.ToString()) - 1);
                        Variable.udpPackage.addtional[1] = byte.Parse(row.Cells["colType_ID"].Value.ToString());

                        string[] tmp = row.Cells["colDelay"].Value.ToString().Split(':');
                        // The delay is sent as total seconds in two bytes, high byte first; e.g.
                        // "2:30" gives 150, so byte 2 = 0 and byte 3 = 150.
                        int delay = int.Parse(tmp[0]) * 60 + int.Parse(tmp[1]);
                        Variable.udpPackage.addtional[2] = (byte)(delay / 256);
                        Variable.udpPackage.addtional[3] = (byte)(delay % 256);

                        Variable.udpSocket.Send();

                        // A 200 ms pause separates consecutive sends.
                        Function.Delay(200, false);
                    }
                }
            }
        }
    }
}
