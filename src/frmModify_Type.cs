/*
 * Edits each dry contact's type and writes all of them to the device in one request. Load copies
 * one row per contact number from the caller's grid, keeping the numeric type in the hidden
 * colType_ID column. Choosing in the combo updates that column, for every row when chkSync is
 * ticked. Save sends the values as the 0xD207 payload, and the window closes only when the 0xD208
 * reply confirms with 0xF8.
 */
using System;
using System.Windows.Forms;

namespace Products
{
    public partial class frmModify_Type : BaseForm_Language
    {
        #region 接收參數

        /// <summary>
        /// The caller's grid is read only in Load; it needs colNO, colType_Value and colType cells,
        /// and colNO must hold whole numbers.
        /// </summary>
        DataGridView dgv;

        /// <summary>
        /// Type value sent for each position of the colType list; the last entry, Invalid, is 255.
        /// </summary>
        static readonly byte[] typeValues = { 0, 1, 2, 3, 4, 5, 6, 255 };

        #endregion

        #region 初始化

        public frmModify_Type(DataGridView dgv)
        {
            InitializeComponent();

            this.dgv = dgv;

            this.Load += frmModify_Type_Load;
            this.dgvType.EditingControlShowing += dgvType_EditingControlShowing;
            this.btnSave.Click += btnSave_Click;
        }

        void frmModify_Type_Load(object sender, EventArgs e)
        {
            base.BaseInit();

            // Rows must come in rising number order for the count test to work: numbers 1, 1, 2
            // add a row at 1 (0 < 1), skip the second 1 (1 < 1 fails) and add 2 (1 < 2).
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // A mechanical switch has an ON and an OFF row under one number; it is listed once.
                if (dgvType.Rows.Count < int.Parse(row.Cells["colNO"].Value.ToString()))
                {
                    dgvType.Rows.Add(1);
                    dgvType.Rows[dgvType.Rows.Count - 1].Cells["colNO"].Value = row.Cells["colNO"].Value;
                    dgvType.Rows[dgvType.Rows.Count - 1].Cells["colType_ID"].Value = row.Cells["colType_Value"].Value;
                    dgvType.Rows[dgvType.Rows.Count - 1].Cells["colType"].Value = row.Cells["colType"].Value;
                }
            }
        }

        #endregion

        #region UDP封包回傳處理事件

        protected override void _OnDataArrival(byte subnetID, byte deviceID, UInt16 deviceType, UInt16 operateCode, Int32 lenOfAddtional, Byte[] addtional)
        {
            switch (operateCode)
            {
                //寫入DI類型
                case 0xD208:
                    // Any first byte other than 0xF8 keeps the window open, so Save can be tried
                    // again.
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

        /// <summary>
        /// The grid reuses its editing combo box, so the handler is removed before it is added,
        /// keeping one subscription.
        /// </summary>
        void dgvType_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is ComboBox))
                return;

            ((ComboBox)e.Control).SelectedIndexChanged -= new EventHandler(this.Type_ValueChanged);
            ((ComboBox)e.Control).SelectedIndexChanged += new EventHandler(this.Type_ValueChanged);
        }

        void Type_ValueChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex < 0)
                return;
            // The list position picks the value, e.g. Single On/Off at position 3 gives 3; without
            // sync, only the current row's hidden id is changed here.
            byte type = typeValues[(sender as ComboBox).SelectedIndex];
            if (this.chkSync.CheckState == CheckState.Checked)
            {
                foreach (DataGridViewRow row in dgvType.Rows)
                {
                    row.Cells["colType_ID"].Value = type;
                    row.Cells["colType"].Value = (sender as ComboBox).Text;
                }
            }
            else
            {
                dgvType.CurrentRow.Cells["colType_ID"].Value = type;
            }
        }

        /// <summary>
        /// Byte i carries the type of contact i+1; the reply is 0xD208.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            if (dgvType.Rows.Count > 0)
            {
                Variable.udpPackage.subnetID = Variable.subnetID;
                Variable.udpPackage.deviceID = Variable.deviceID;
                Variable.udpPackage.operateCode = 0xD207;
                // Four bytes, one per contact; a contact without a row is sent as 0.
                Variable.udpPackage.addtional = new byte[4];

                foreach (DataGridViewRow row in dgvType.Rows)
                {
                    // colNO 2 fills byte 1; numbers above 4 are not sent.
                    int i = int.Parse(row.Cells["colNO"].Value.ToString()) - 1;
                    if (i < Variable.udpPackage.addtional.Length)
                        Variable.udpPackage.addtional[i] = byte.Parse(row.Cells["colType_ID"].Value.ToString());
                }

                // The outcome arrives later as 0xD208 in _OnDataArrival.
                Variable.udpSocket.Send();
            }
        }
        #endregion
    }
}
