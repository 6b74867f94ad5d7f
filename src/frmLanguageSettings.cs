/*
 * Lists and edits the per-language captions of another form passed in at construction, and applies
 * the stored ones. On load and on each language change, Apply refills a grid with one row for the
 * form and one for each captioned control or grid column inside it. Each row pairs the live
 * caption with a message code from t_Language_Form and that code's text for the chosen language
 * from t_Language_Message. Save replaces the form's mappings and this language's messages with the
 * grid contents. Closing the dialog writes the stored texts back onto every open form. The current
 * query and language pass between methods through the shared sql field and Variable.language.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Products
{
    public class frmLanguageSettings : BaseForm
    {
        private System.Windows.Forms.GroupBox grpDetailSettings;
        private System.Windows.Forms.GroupBox grpLanguageSelection;
        private System.Windows.Forms.ComboBox cboLanguage;
        private System.Windows.Forms.Label lblDefaultLanguage;
        private System.Windows.Forms.DataGridView dgvLanguage_Form;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSN_Form;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormName_Form;
        private System.Windows.Forms.DataGridViewTextBoxColumn colControlType_Form;
        private System.Windows.Forms.DataGridViewTextBoxColumn colControlName_Form;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTextCode_Form;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentText_Form;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDefaultText_Form;
        /// <summary>
        /// The form whose captions are listed and saved. It is set once by the constructor and read
        /// by Load, Apply and Save.
        /// </summary>
        private Form form;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True while InitLanguageItem binds the combo box, so any SelectedIndexChanged raised by
        /// setting DataSource and its members does not run Apply against a half-bound list.
        /// </summary>
        private Boolean isLoading = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only Default Text is editable (shown in red); SN, Control Name and Current Text are
        /// read-only. Form Name, Control Type and Text Code are hidden but still hold the values
        /// Save writes out.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvLanguage_Form = new System.Windows.Forms.DataGridView();
            this.colSN_Form = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormName_Form = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colControlType_Form = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colControlName_Form = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTextCode_Form = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentText_Form = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDefaultText_Form = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpDetailSettings = new System.Windows.Forms.GroupBox();
            this.grpLanguageSelection = new System.Windows.Forms.GroupBox();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblDefaultLanguage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLanguage_Form)).BeginInit();
            this.grpDetailSettings.SuspendLayout();
            this.grpLanguageSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvLanguage_Form
            // 
            this.dgvLanguage_Form.AllowUserToAddRows = false;
            this.dgvLanguage_Form.AllowUserToDeleteRows = false;
            this.dgvLanguage_Form.AllowUserToResizeRows = false;
            this.dgvLanguage_Form.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLanguage_Form.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLanguage_Form.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSN_Form,
            this.colFormName_Form,
            this.colControlType_Form,
            this.colControlName_Form,
            this.colTextCode_Form,
            this.colCurrentText_Form,
            this.colDefaultText_Form});
            this.dgvLanguage_Form.Location = new System.Drawing.Point(6, 20);
            this.dgvLanguage_Form.MultiSelect = false;
            this.dgvLanguage_Form.Name = "dgvLanguage_Form";
            this.dgvLanguage_Form.RowTemplate.Height = 23;
            this.dgvLanguage_Form.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvLanguage_Form.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvLanguage_Form.Size = new System.Drawing.Size(837, 359);
            this.dgvLanguage_Form.TabIndex = 3;
            // 
            // colSN_Form
            // 
            this.colSN_Form.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSN_Form.FillWeight = 15F;
            this.colSN_Form.HeaderText = "SN";
            this.colSN_Form.Name = "colSN_Form";
            this.colSN_Form.ReadOnly = true;
            this.colSN_Form.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSN_Form.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSN_Form.Width = 47;
            // 
            // colFormName_Form
            // 
            this.colFormName_Form.FillWeight = 50F;
            this.colFormName_Form.HeaderText = "Form Name";
            this.colFormName_Form.Name = "colFormName_Form";
            this.colFormName_Form.ReadOnly = true;
            this.colFormName_Form.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFormName_Form.Visible = false;
            // 
            // colControlType_Form
            // 
            this.colControlType_Form.FillWeight = 50F;
            this.colControlType_Form.HeaderText = "Control Type";
            this.colControlType_Form.Name = "colControlType_Form";
            this.colControlType_Form.ReadOnly = true;
            this.colControlType_Form.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colControlType_Form.Visible = false;
            // 
            // colControlName_Form
            // 
            this.colControlName_Form.FillWeight = 50F;
            this.colControlName_Form.HeaderText = "Control Name";
            this.colControlName_Form.Name = "colControlName_Form";
            this.colControlName_Form.ReadOnly = true;
            this.colControlName_Form.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTextCode_Form
            // 
            this.colTextCode_Form.HeaderText = "Text Code";
            this.colTextCode_Form.Name = "colTextCode_Form";
            this.colTextCode_Form.ReadOnly = true;
            this.colTextCode_Form.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTextCode_Form.Visible = false;
            // 
            // colCurrentText_Form
            // 
            this.colCurrentText_Form.HeaderText = "Current Text";
            this.colCurrentText_Form.Name = "colCurrentText_Form";
            this.colCurrentText_Form.ReadOnly = true;
            this.colCurrentText_Form.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDefaultText_Form
            // 
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
            this.colDefaultText_Form.DefaultCellStyle = dataGridViewCellStyle1;
            this.colDefaultText_Form.HeaderText = "Default Text";
            this.colDefaultText_Form.Name = "colDefaultText_Form";
            this.colDefaultText_Form.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpDetailSettings
            // 
            this.grpDetailSettings.Controls.Add(this.dgvLanguage_Form);
            this.grpDetailSettings.Location = new System.Drawing.Point(12, 64);
            this.grpDetailSettings.Name = "grpDetailSettings";
            this.grpDetailSettings.Size = new System.Drawing.Size(849, 385);
            this.grpDetailSettings.TabIndex = 1;
            this.grpDetailSettings.TabStop = false;
            this.grpDetailSettings.Text = "Detail Settings";
            // 
            // grpLanguageSelection
            // 
            this.grpLanguageSelection.Controls.Add(this.cboLanguage);
            this.grpLanguageSelection.Controls.Add(this.btnCancel);
            this.grpLanguageSelection.Controls.Add(this.btnSave);
            this.grpLanguageSelection.Controls.Add(this.lblDefaultLanguage);
            this.grpLanguageSelection.Location = new System.Drawing.Point(12, 12);
            this.grpLanguageSelection.Name = "grpLanguageSelection";
            this.grpLanguageSelection.Size = new System.Drawing.Size(849, 46);
            this.grpLanguageSelection.TabIndex = 0;
            this.grpLanguageSelection.TabStop = false;
            this.grpLanguageSelection.Text = "Language Selection";
            // 
            // cboLanguage
            // 
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.FormattingEnabled = true;
            this.cboLanguage.Items.AddRange(new object[] {
            "中文",
            "English",
            "日本語"});
            this.cboLanguage.Location = new System.Drawing.Point(119, 19);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(121, 20);
            this.cboLanguage.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(768, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(687, 17);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // lblDefaultLanguage
            // 
            this.lblDefaultLanguage.AutoSize = true;
            this.lblDefaultLanguage.Location = new System.Drawing.Point(6, 22);
            this.lblDefaultLanguage.Name = "lblDefaultLanguage";
            this.lblDefaultLanguage.Size = new System.Drawing.Size(107, 12);
            this.lblDefaultLanguage.TabIndex = 0;
            this.lblDefaultLanguage.Text = "Default Language:";
            // 
            // frmLanguageSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(873, 461);
            this.Controls.Add(this.grpLanguageSelection);
            this.Controls.Add(this.grpDetailSettings);
            this.Name = "frmLanguageSettings";
            this.Text = "Language Settings";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLanguage_Form)).EndInit();
            this.grpDetailSettings.ResumeLayout(false);
            this.grpLanguageSelection.ResumeLayout(false);
            this.grpLanguageSelection.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Handlers are wired here in code, so the combo box handler is live before Load binds its
        /// list; the isLoading guard covers that window.
        /// </summary>
        public frmLanguageSettings(Form form)
        {
            InitializeComponent();

            this.form = form;

            this.Load += frmLanguageSettings_Load;
            this.FormClosed += frmLanguageSettings_FormClosed;
            this.btnSave.Click += btnSave_Click;
            this.cboLanguage.SelectedIndexChanged += cboLanguage_SelectedIndexChanged;
            this.dgvLanguage_Form.CellMouseClick += dgvLanguage_Form_CellMouseClick;
            this.dgvLanguage_Form.CellDoubleClick += dgvLanguage_Form_CellDoubleClick;
        }

        void frmLanguageSettings_Load(object sender, EventArgs e)
        {
            // InitLanguageItem must run before Apply because Apply reads
            // cboLanguage.SelectedValue. Apply also clears the grid and adds this same row again.
            AddControlText(form, form);
            InitLanguageItem();
            Apply();
        }

        private void InitLanguageItem()
        {
            // Setting DataSource on the combo box can raise SelectedIndexChanged, so the flag
            // stays up until both members are set.
            isLoading = true;

            sql = "SELECT fID, fLanguage, fDefault FROM t_Language";
            DataTable dt = DB.ExecuteDataTable(sql, DB.ConnectType.ct_OLE);
            this.cboLanguage.DataSource = dt;
            this.cboLanguage.ValueMember = "fID";
            this.cboLanguage.DisplayMember = "fLanguage";

            isLoading = false;

            // Runs after isLoading is reset, so a change of index fires Apply. The stored language
            // is used as a row position while Apply stores SelectedValue (fID). The two agree only
            // when fID matches the row order, e.g. ids 0, 1, 2 for the three rows.
            this.cboLanguage.SelectedIndex = Variable.language;
        }

        /// <summary>
        /// Translates this dialog's own captions and the four visible grid headers by fixed message
        /// codes. The hidden columns get no header here. Unlike SetControlText, each result is
        /// assigned without an emptiness check.
        /// </summary>
        private void InitLanguageSelf(int language)
        {
            this.Text = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + language + " AND fMessageCode = 'E61943DC-9562-4C45-9363-2654A489560E'", DB.ConnectType.ct_OLE);
            this.grpLanguageSelection.Text = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + language + " AND fMessageCode = 'D0B0A3E6-C423-4B88-B5A3-DF8674C67B39'", DB.ConnectType.ct_OLE);
            this.lblDefaultLanguage.Text = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + language + " AND fMessageCode = 'FC3820AE-4F47-4715-A9F5-92C6C296A6A3'", DB.ConnectType.ct_OLE);
            this.btnSave.Text = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + language + " AND fMessageCode = 'BD1697E8-5D89-42FF-9947-7FD98D4E5140'", DB.ConnectType.ct_OLE);
            this.btnCancel.Text = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + language + " AND fMessageCode = 'CFEF40D1-BE94-4064-B3E8-E9AA4B1E5D5B'", DB.ConnectType.ct_OLE);
            this.grpDetailSettings.Text = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + language + " AND fMessageCode = 'F8ADBA6C-FE77-4D26-BFC8-6FC6B147BAC4'", DB.ConnectType.ct_OLE);

            this.colSN_Form.HeaderText = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + language + " AND fMessageCode = 'B7AA4A16-29ED-46A3-B118-D06FBB90408C'", DB.ConnectType.ct_OLE);
            this.colControlName_Form.HeaderText = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + language + " AND fMessageCode = 'CA1C9ADF-B1D1-43BE-97DC-8170ECA1BFCE'", DB.ConnectType.ct_OLE);
            this.colCurrentText_Form.HeaderText = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + language + " AND fMessageCode = 'F04CC0DB-A70C-499A-9EF7-B4809A4D428E'", DB.ConnectType.ct_OLE);
            this.colDefaultText_Form.HeaderText = DB.ExecuteString("SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + language + " AND fMessageCode = 'B13989C2-BFA9-47B6-9570-2C6C15F87EFF'", DB.ConnectType.ct_OLE);
        }

        /// <summary>
        /// Recursively adds grid rows for a control tree. Containers are walked first, so a group
        /// box's children get rows before the group box's own caption row. A DataGridView adds one
        /// row per column. Any other control gets a row only if its exact type passes
        /// ValidateControl_Text.
        /// </summary>
        private void InitLanguage(Form frm, Control ctrl)
        {
            foreach (Control childCtrl in ctrl.Controls)
            {
                if (ValidateControl_Container(childCtrl))
                {
                    InitLanguage(frm, childCtrl);

                    if (ValidateControl_Text(childCtrl))
                    {
                        AddControlText(frm, childCtrl);
                    }
                }
                else if (childCtrl.GetType() == typeof(DataGridView))
                {
                    foreach (DataGridViewColumn dgvc in (childCtrl as DataGridView).Columns)
                    {
                        AddControlText(frm, dgvc);
                    }
                }
                else if (childCtrl.GetType() == typeof(ComboBox))
                {
                    foreach (object item in (childCtrl as ComboBox).Items)
                    {
                    }
                }
                else
                {
                    if (ValidateControl_Text(childCtrl))
                    {
                        AddControlText(frm, childCtrl);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors InitLanguage's walk but writes stored texts onto the controls instead of listing
        /// them. A combo box has its items replaced by the ComboBox overload of SetControlText.
        /// </summary>
        private void InitLanguageText(Form frm, Control ctrl)
        {
            foreach (Control childCtrl in ctrl.Controls)
            {
                if (ValidateControl_Container(childCtrl))
                {
                    InitLanguageText(frm, childCtrl);

                    if (ValidateControl_Text(childCtrl))
                    {
                        SetControlText(frm, childCtrl);
                    }
                }
                else if (childCtrl.GetType() == typeof(DataGridView))
                {
                    foreach (DataGridViewColumn dgvc in (childCtrl as DataGridView).Columns)
                    {
                        SetControlText(frm, dgvc);
                    }
                }
                else if (childCtrl.GetType() == typeof(ComboBox))
                {
                    foreach (object item in (childCtrl as ComboBox).Items)
                    {
                    }

                    SetControlText(frm, childCtrl as ComboBox);
                }
                else
                {
                    if (ValidateControl_Text(childCtrl))
                    {
                        SetControlText(frm, childCtrl);
                    }
                }
            }
        }

        /// <summary>
        /// Type checks compare exact types, so a subclass of GroupBox or Panel is not treated as a
        /// container and is not descended into.
        /// </summary>
        private Boolean ValidateControl_Container(Control ctrl)
        {
            Boolean b = false;

            if (ctrl.GetType() == typeof(GroupBox) || ctrl.GetType() == typeof(Panel) || ctrl.GetType() == typeof(TabControl) || ctrl.GetType() == typeof(TabPage) ||
                ctrl.GetType() == typeof(SplitContainer) || ctrl.GetType() == typeof(SplitterPanel))
            {
                b = true;
            }

            return b;
        }

        private Boolean ValidateControl_Text(Control ctrl)
        {
            Boolean b = false;

            // GroupBox and TabPage appear both here and as containers, so they are walked and also
            // get their own caption row.
            if (ctrl.GetType() == typeof(Button) || ctrl.GetType() == typeof(CheckBox) || ctrl.GetType() == typeof(Label) || ctrl.GetType() == typeof(LinkLabel) ||
                ctrl.GetType() == typeof(RadioButton) || ctrl.GetType() == typeof(GroupBox) || ctrl.GetType() == typeof(TabPage))
            {
                b = true;
            }

            return b;
        }

        private void AddControlText(Form frm, Control ctrl)
        {
            String messageCode = String.Empty;
            String messageText = String.Empty;

            this.dgvLanguage_Form.Rows.Add(1);
            // SN is the row count right after the add, so it is the 1-based position: the third
            // row added shows 3.
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colSN_Form"].Value = this.dgvLanguage_Form.Rows.Count;
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colFormName_Form"].Value = frm.Name;
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colControlType_Form"].Value = ctrl.GetType().ToString();
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colControlName_Form"].Value = ctrl.Name;

            // The form itself is passed as a control, so its own row is keyed with control name
            // equal to form name. frmLanguageSettings_FormClosed relies on that key to find
            // titles.
            sql = "SELECT fMessageCode FROM t_Language_Form WHERE fFormName = '" + frm.Name + "' AND fControlName = '" + ctrl.Name + "'";
            messageCode = DB.ExecuteString(sql, DB.ConnectType.ct_OLE);
            // No mapping yet, so the control gets a new upper-case GUID code. That code exists
            // only in the grid until Save inserts it.
            if (messageCode == "")
            {
                messageCode = Guid.NewGuid().ToString().ToUpper();
                messageText = "";
            }
            else
            {
                sql = "SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + Variable.language + " AND fMessageCode = '" + messageCode + "'";
                messageText = DB.ExecuteString(sql, DB.ConnectType.ct_OLE);
            }
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colTextCode_Form"].Value = messageCode; 
            // Current Text is the live caption. Default Text is the stored text for
            // Variable.language, which the user edits in the grid.
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colCurrentText_Form"].Value = ctrl.Text;
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colDefaultText_Form"].Value = messageText;
        }

        /// <summary>
        /// Same as the Control overload but keyed on the column's Name and showing its HeaderText.
        /// Columns and controls share the fFormName/fControlName key, so equal names map to one
        /// code.
        /// </summary>
        private void AddControlText(Form frm, DataGridViewColumn dgvc)
        {
            String messageCode = String.Empty;
            String messageText = String.Empty;

            this.dgvLanguage_Form.Rows.Add(1);
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colSN_Form"].Value = this.dgvLanguage_Form.Rows.Count;
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colFormName_Form"].Value = frm.Name;
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colControlType_Form"].Value = dgvc.GetType().ToString();
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colControlName_Form"].Value = dgvc.Name;

            sql = "SELECT fMessageCode FROM t_Language_Form WHERE fFormName = '" + frm.Name + "' AND fControlName = '" + dgvc.Name + "'";
            messageCode = DB.ExecuteString(sql, DB.ConnectType.ct_OLE);
            if (messageCode == "")
            {
                messageCode = Guid.NewGuid().ToString().ToUpper();
                messageText = "";
            }
            else
            {
                sql = "SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + Variable.language + " AND fMessageCode = '" + messageCode + "'";
                messageText = DB.ExecuteString(sql, DB.ConnectType.ct_OLE);
            }
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colTextCode_Form"].Value = messageCode; 
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colCurrentText_Form"].Value = dgvc.HeaderText;
            this.dgvLanguage_Form.Rows[this.dgvLanguage_Form.Rows.Count - 1].Cells["colDefaultText_Form"].Value = messageText;
        }

        /// <summary>
        /// Overwrites the caption with the stored translation; a control with none keeps its
        /// caption.
        /// </summary>
        private void SetControlText(Form frm, Control ctrl)
        {
            sql = "SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + Variable.language + " AND fMessageCode = (SELECT fMessageCode FROM t_Language_Form WHERE fFormName = '" + frm.Name + "' AND fControlName = '" + ctrl.Name + "')";
            String text = DB.ExecuteString(sql, DB.ConnectType.ct_OLE);
            if (!String.IsNullOrEmpty(text))
            {
                ctrl.Text = text;
            }
        }

        private void SetControlText(Form frm, ComboBox cbo)
        {
            DataTable dt;

            // The join brings back only items that have a message in the current language, ordered
            // by fIndex so the list follows the stored positions.
            sql = "SELECT m.fMessage FROM t_Language_Message m INNER JOIN t_Language_Item i ON m.fMessageCode = i.fMessageCode WHERE m.fLanguage = " + Variable.language + " AND i.fFormName = '" + frm.Name +
                  "' AND i.fControlName = '" + cbo.Name + "' ORDER BY i.fIndex";
            dt = DB.ExecuteDataTable(sql, DB.ConnectType.ct_OLE);

            // Items are replaced only when some are stored; otherwise the combo box keeps its own.
            if (dt.Rows.Count > 0)
            {
                cbo.Items.Clear();

                foreach (DataRow dr in dt.Rows)
                {
                    cbo.Items.Add(dr["fMessage"].ToString());
                }

                // The default row's fIndex is used as an index into the list just filled, so
                // fIndex values need to be 0-based positions. With items at 0, 1, 2 and the
                // default on 2, the third item is selected.
                sql = "SELECT fIndex FROM t_Language_Item WHERE fFormName = '" + frm.Name + "' AND fControlName = '" + cbo.Name + "' AND fDefault = True";
                cbo.SelectedIndex = DB.ExecuteInt(sql, DB.ConnectType.ct_OLE);
            }
        }

        private void SetControlText(Form frm, DataGridViewColumn dgvc)
        {
            sql = "SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + Variable.language + " AND fMessageCode = (SELECT fMessageCode FROM t_Language_Form WHERE fFormName = '" + frm.Name + "' AND fControlName = '" + dgvc.Name + "')";
            String text = DB.ExecuteString(sql, DB.ConnectType.ct_OLE);
            if (!String.IsNullOrEmpty(text))
            {
                dgvc.HeaderText = text;
            }
        }

        #region Events
        void cboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null when nothing is selected, and Apply would otherwise store a
            // language from it.
            if (isLoading == false && this.cboLanguage.SelectedValue != null)
            {
                Apply();
            }
        }

        /// <summary>
        /// Variable.language is set first because AddControlText and InitLanguageSelf both read it
        /// for their lookups.
        /// </summary>
        private void Apply()
        {
            Variable.language = Convert.ToInt32(this.cboLanguage.SelectedValue);

            // Without the clear, rows from the previous language would stay and Save would insert
            // them a second time.
            this.dgvLanguage_Form.Rows.Clear();

            AddControlText(form, form);
            InitLanguage(form, form);
            InitLanguageSelf(Variable.language);

            // Clearing every flag before setting one leaves exactly one default row in t_Language,
            // whatever was flagged before.
            sql = "UPDATE t_Language SET fDefault = False";
            DB.ExecuteNonQuery(sql, DB.ConnectType.ct_OLE);
            sql = "UPDATE t_Language SET fDefault = True WHERE fID = " + Variable.language;
            DB.ExecuteNonQuery(sql, DB.ConnectType.ct_OLE);
        }

        /// <summary>
        /// Replaces rather than merges. The message delete finds its codes through t_Language_Form,
        /// so it must run before that table's rows for the form are deleted. Messages in other
        /// languages under the same codes are kept, and reused codes keep them linked.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            sql = "DELETE FROM t_Language_Message WHERE fLanguage = " + Variable.language + " AND fMessageCode IN (SELECT fMessageCode FROM t_Language_Form WHERE fFormName = '" + form.Name + "')";
            DB.ExecuteNonQuery(sql, DB.ConnectType.ct_OLE);
            sql = "DELETE FROM t_Language_Form WHERE fFormName = '" + form.Name + "'";
            DB.ExecuteNonQuery(sql, DB.ConnectType.ct_OLE);

            foreach (DataGridViewRow dgvr in this.dgvLanguage_Form.Rows)
            {
                sql = "INSERT INTO t_Language_Form VALUES('" + dgvr.Cells["colFormName_Form"].Value.ToString() + "', '" + dgvr.Cells["colControlType_Form"].Value.ToString() + "', '" + dgvr.Cells["colControlName_Form"].Value.ToString() + "', '" + dgvr.Cells["colTextCode_Form"].Value.ToString() + "')";
                DB.ExecuteNonQuery(sql, DB.ConnectType.ct_OLE);
                // Apostrophes in the edited text are doubled for the SQL literal, so Don't is
                // stored from Don''t. A null Default Text is saved as an empty string.
                sql = "INSERT INTO t_Language_Message VALUES(" + Variable.language + ", '" + dgvr.Cells["colTextCode_Form"].Value.ToString() + "', '" + (dgvr.Cells["colDefaultText_Form"].Value == null ? "" : dgvr.Cells["colDefaultText_Form"].Value.ToString().Replace("'", "''")) + "')";
                DB.ExecuteNonQuery(sql, DB.ConnectType.ct_OLE);
            }

            ShowMessage("DB489202-27E3-4AA8-9A4C-5A78E8BC5D0C", "C492EF33-8C4E-4BA7-B492-507E4284E2BA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        void dgvLanguage_Form_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-click on a data row's Default Text cell (index 6, the seventh column added)
            // copies that text. A null or whitespace-only value clears the clipboard instead; the
            // header row (-1) is ignored.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex != -1)
                {
                    if (e.ColumnIndex == 6)
                    {
                        if (this.dgvLanguage_Form.Rows[e.RowIndex].Cells["colDefaultText_Form"].Value == null)
                        {
                            Clipboard.Clear();
                        }
                        else
                        {
                            if (this.dgvLanguage_Form.Rows[e.RowIndex].Cells["colDefaultText_Form"].Value.ToString().Trim() == "")
                            {
                                Clipboard.Clear();
                            }
                            else
                            {
                                Clipboard.SetText(this.dgvLanguage_Form.Rows[e.RowIndex].Cells["colDefaultText_Form"].Value.ToString());
                            }
                        }
                    }
                }
            }
        }

        void dgvLanguage_Form_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        #region form events
        /// <summary>
        /// Applies the saved language to every open form. The title uses the row whose control name
        /// equals the form name, as AddControlText stored it; captions, column headers and combo
        /// box items then follow through InitLanguageText.
        /// </summary>
        void frmLanguageSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (Form openForm in Application.OpenForms)
            {
                sql = "SELECT fMessage FROM t_Language_Message WHERE fLanguage = " + Variable.language + " AND fMessageCode = (SELECT fMessageCode FROM t_Language_Form WHERE fFormName = '" + openForm.Name.ToString() + "' AND fControlName = '" + openForm.Name.ToString() + "')";
                String title = DB.ExecuteString(sql, DB.ConnectType.ct_OLE);
                // An empty result keeps the form's current title, matching how SetControlText
                // treats controls.
                if (!String.IsNullOrEmpty(title))
                {
                    openForm.Text = title;
                }

                InitLanguageText(openForm, openForm);
            }
        }
        #endregion
    }
}
