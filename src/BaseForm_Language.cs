/*
 * Localizes a form from the language tables on top of BaseForm. BaseInit runs the base setup, then
 * sets the title and walks the control tree, looking each text up by the form's Name and the
 * control's Name in the current language; combo box items and grid column headers use their own
 * lookups. It also loads the key function table, and Ctrl+Shift+Alt+F12 opens the language
 * settings dialog for this form.
 */
using System.Windows.Forms;
using System.Data;

namespace Products
{
    public partial class BaseForm_Language : BaseForm
    {
        public BaseForm_Language()
        {
            // The designer turns KeyPreview on, so the form sees key presses before the focused
            // control and the override below fires.
            InitializeComponent();
        }

        protected void ShowLanguageSettingsForm()
        {
            frmLanguageSettings temp = new frmLanguageSettings(this);
            // Modal: the caller waits until the settings dialog closes.
            temp.ShowDialog();
        }

        #region 语言包
        protected override void BaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is handled in the base; the chords below need Ctrl, Shift and Alt held
            // together. KeyCode, as Mono's KeyValue keeps the modifier bits.
            base.BaseForm_KeyDown(sender, e);
            // F10 and F11 only report that the feature is absent.
            if (e.Control && e.Shift && e.Alt && e.KeyCode == Keys.F10)
            {
                MessageBox.Show("Does not provide this feature!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if(e.Control && e.Shift && e.Alt && e.KeyCode == Keys.F11)
            {
                MessageBox.Show("Does not provide this feature!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (e.Control && e.Shift && e.Alt && e.KeyCode == Keys.F12)
            {
                ShowLanguageSettingsForm();
            }
        }

        protected override void BaseInit()
        {
            // Base first, since it opens the database and sets Variable.language, which every
            // query below uses. The title is the row whose form and control names both equal this
            // form's Name.
            base.BaseInit();
            //设置当前窗体之标题
            sql = "SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + Variable.language.ToString() + " AND fMessageCode = " +
            "(SELECT fMessageCode FROM t_Language_Form WHERE fFormName = '" + SqlText(this.Name) + "' AND fControlName = '" + SqlText(this.Name) + "')";

            this.Text = DB.ExecuteString(sql, DB.ConnectType.ct_OLE);
            InitLanguage(this);
            sql = "SELECT * FROM t_KeyFunction ORDER BY fType, fID";
            // Stored in a shared variable, ordered by fType and then fID.
            Variable.dtKeyFunction = DB.ExecuteDataTable(sql, DB.ConnectType.ct_OLE);
        }

        /// <summary>
        /// Types are matched exactly, so a class derived from Button or Panel, for example, gets no
        /// text and its children are not visited.
        /// </summary>
        private void InitLanguage(Control ctrl)
        {
            foreach(Control temp in ctrl.Controls)
            {
                if(ValidateControl_Container(temp))
                {
                    // Children are set before the container; of the container types only GroupBox
                    // and TabPage take a text themselves.
                    InitLanguage(temp);
                    if (ValidateControl_Text(temp)) SetControlText(temp);
                }
                else if (temp.GetType() == typeof(DataGridView))
                {
                    foreach (DataGridViewColumn dgvc in (temp as DataGridView).Columns)
                        SetControlText(dgvc);
                }
                else if (temp.GetType() == typeof(ComboBox))
                {
                    foreach (string item in (temp as ComboBox).Items)
                    {
                    }
                    // The cast selects the ComboBox overload at compile time; without it the
                    // Control overload would set Text instead of the items.
                    SetControlText(temp as ComboBox);
                }
                else
                {
                    if (ValidateControl_Text(temp)) SetControlText(temp);
                }
            }
        }

        private bool ValidateControl_Container(Control ctrl)
        {
            bool b = false; //默认不是需要设置语言包的容器
            if (ctrl.GetType() == typeof(GroupBox) || 
                ctrl.GetType() == typeof(Panel) || 
                ctrl.GetType() == typeof(TabControl) ||
                ctrl.GetType() == typeof(TabPage) ||
                ctrl.GetType() == typeof(SplitContainer) ||
                ctrl.GetType() == typeof(SplitterPanel))
                b = true;
            return b;
        }

        private bool ValidateControl_Text(Control ctrl)
        {
            bool b = false; //默认没有或不能设置Text
            if (ctrl.GetType() == typeof(Button) || //按钮
                ctrl.GetType() == typeof(CheckBox) || //复选框
                ctrl.GetType() == typeof(Label) || // 标签
                ctrl.GetType() == typeof(LinkLabel) || //链接标签
                ctrl.GetType() == typeof(RadioButton) || //单选按钮
                ctrl.GetType() == typeof(GroupBox) ||
                ctrl.GetType() == typeof(TabPage))
                b = true;
            return b;
        }

        private void SetControlText(Control ctrl)
        {
            sql = "SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + Variable.language.ToString() + " AND fMessageCode = " +
            "(SELECT fMessageCode FROM t_Language_Form WHERE fFormName = '" + SqlText(this.Name) + "' AND fControlName = '" + SqlText(ctrl.Name) + "')";
            ctrl.Text = DB.ExecuteString(sql, DB.ConnectType.ct_OLE);
        }

        /// <summary>
        /// Items are cleared, then refilled in fIndex order; with no rows the box stays empty. The
        /// default row's fIndex becomes SelectedIndex, so fIndex must be the 0-based position:
        /// items with fIndex 0, 1, 2 and default 1 select the second one. An index beyond the items
        /// makes the setter throw.
        /// </summary>
        private void SetControlText(ComboBox cbo)
        {
            sql = "SELECT m.fMessage FROM t_Language_Message AS m INNER JOIN t_Language_Item AS i ON m.fMessageCode = i.fMessageCode WHERE m.fLanguage = " + Variable.language.ToString() +
                " AND i.fFormName = '" + SqlText(this.Name) +
                "' AND i.fControlName = '" + SqlText(cbo.Name) + "'" + " ORDER BY i.fIndex"; ;
            DataTable dt = DB.ExecuteDataTable(sql, DB.ConnectType.ct_OLE);
            cbo.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                    cbo.Items.Add(row["fMessage"].ToString());
                sql = "SELECT fIndex FROM t_Language_Item WHERE  fFormName = '" + SqlText(this.Name) +
                "' AND fControlName = '" + SqlText(cbo.Name) + "' AND fDefault = True";
                cbo.SelectedIndex = DB.ExecuteInt(sql, DB.ConnectType.ct_OLE);
            }
        }

        private void SetControlText(DataGridViewColumn dgvc)
        {
            sql = "SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + Variable.language.ToString() + " AND fMessageCode = " +
            "(SELECT fMessageCode FROM t_Language_Form WHERE fFormName = '" + SqlText(this.Name) + "' AND fControlName = '" + SqlText(dgvc.Name) + "')";
            // Columns are looked up by their Name, not their header, and the header is replaced
            // with the stored text.
            dgvc.HeaderText = DB.ExecuteString(sql, DB.ConnectType.ct_OLE);
        }
        #endregion
    }
}
