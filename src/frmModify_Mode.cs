/*
 * Lets the user choose an on/off or dimming mode for each dry contact taken from a grid passed in
 * by the caller, then sends the choices as one UDP packet. On load, source rows with a non-zero
 * type value are copied in, keeping their number, mode ID and mode text. Editing a mode combo box
 * updates the hidden mode ID of the current row, or of every row when the sync box is checked.
 * Saving packs those IDs into a four-byte payload by contact number. An incoming packet with
 * operate code 0xD433 shows success or failure, and the form closes on success.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Products
{
    public partial class frmModify_Mode : BaseForm_Language
    {
        #region 接收參數

        DataGridView dgv;

        #endregion

        #region 初始化

        public frmModify_Mode(DataGridView dgv)
        {
            InitializeComponent();

            //接收參數
            this.dgv = dgv;

            this.Load += frmModify_Mode_Load;
            this.dgvMode.EditingControlShowing += dgvMode_EditingControlShowing;
            this.btnSave.Click += btnSave_Click;
        }

        //Load
        void frmModify_Mode_Load(object sender, EventArgs e)
        {
            base.BaseInit();

            foreach (DataGridViewRow row in dgv.Rows)
            {
                // A source row is copied only while fewer rows have been added than its number:
                // with 2 rows added, NO 3 is taken but a repeated NO 2 is skipped.
                if (dgvMode.Rows.Count < int.Parse(row.Cells["colNO"].Value.ToString()))
                {
                    // Contacts whose type value is 0 get no row.
                    if (int.Parse(row.Cells["colType_Value"].Value.ToString()) != 0)
                    {
                        dgvMode.Rows.Add(1);
                        dgvMode.Rows[dgvMode.Rows.Count - 1].Cells["colNO"].Value = row.Cells["colNO"].Value;
                        // The hidden mode ID is the value written into the save payload.
                        dgvMode.Rows[dgvMode.Rows.Count - 1].Cells["colMode_ID"].Value = row.Cells["colMode_Value"].Value;
                        dgvMode.Rows[dgvMode.Rows.Count - 1].Cells["colMode"].Value = row.Cells["colMode"].Value;
                    }
                }
            }
        }

        #endregion

        #region UDP封包回傳處理事件

        //UDP封包回傳處理事件
        protected override void _OnDataArrival(byte subnetID, byte deviceID, UInt16 deviceType, UInt16 operateCode, Int32 lenOfAddtional, Byte[] addtional)
        {
            switch (operateCode)
            {
                //寫入DI工作模式
                case 0xD433:
                    // Only a first byte of 0xF8 counts as success; any other value shows a warning
                    // and leaves the form open for another try.
                    if (addtional[0] == 0xf8)
                    {
                        MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
        }
        #endregion

        #region 事件

        //數值變更事件
        void dgvMode_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is ComboBox))
                return;

            ((ComboBox)e.Control).SelectedIndexChanged -= new EventHandler(this.Type_ValueChanged);
            ((ComboBox)e.Control).SelectedIndexChanged += new EventHandler(this.Type_ValueChanged);
            ((ComboBox)e.Control).TextChanged -= new EventHandler(this.Type_ValueChanged);
            ((ComboBox)e.Control).TextChanged += new EventHandler(this.Type_ValueChanged);
        }

        //選擇值改變
        void Type_ValueChanged(object sender, EventArgs e)
        {
            if (this.chkSync.CheckState == CheckState.Checked)
            {
                foreach (DataGridViewRow row in dgvMode.Rows)
                {
                    // In sync mode every row takes the selected index and text, giving all
                    // contacts the same mode.
                    row.Cells["colMode_ID"].Value = (sender as ComboBox).SelectedIndex;
                    row.Cells["colMode"].Value = (sender as ComboBox).Text;
                }
            }
            else
            {
                // Only the hidden ID is set here; the grid commits the visible text of the edited
                // cell itself.
                dgvMode.CurrentRow.Cells["colMode_ID"].Value = (sender as ComboBox).SelectedIndex;
            }
        }

        //儲存模式
        void btnSave_Click(object sender, EventArgs e)
        {
            if (dgvMode.Rows.Count > 0)
            {
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD432;
                // One byte per contact 1 to 4, and contacts without a row stay 0: rows NO 1 and 3
                // with ID 1 give {1,0,1,0}.
                Variable.udpPackage.addtional = new byte[4];

                for (int i = 0; i < Variable.udpPackage.addtional.Length; i++)
                {
                    foreach (DataGridViewRow row in dgvMode.Rows)
                    {
                        if (int.Parse(row.Cells["colNO"].Value.ToString()) == i + 1)
                        {
                            Variable.udpPackage.addtional[i] = byte.Parse(row.Cells["colMode_ID"].Value.ToString());
                        }
                    }
                }

                Variable.udpSocket.Send();
            }
        }
        #endregion
    }
}
