namespace Products
{
    partial class frmModify_Type
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpModifyType = new System.Windows.Forms.GroupBox();
            this.dgvType = new System.Windows.Forms.DataGridView();
            this.colNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.chkSync = new System.Windows.Forms.CheckBox();
            this.grpModifyType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvType)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 271);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(234, 271);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // grpModifyType
            // 
            this.grpModifyType.Controls.Add(this.dgvType);
            this.grpModifyType.Location = new System.Drawing.Point(12, 12);
            this.grpModifyType.Name = "grpModifyType";
            this.grpModifyType.Size = new System.Drawing.Size(384, 253);
            this.grpModifyType.TabIndex = 4;
            this.grpModifyType.TabStop = false;
            // 
            // dgvType
            // 
            this.dgvType.AllowUserToAddRows = false;
            this.dgvType.AllowUserToDeleteRows = false;
            this.dgvType.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.dgvType.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvType.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNO,
            this.colType_ID,
            this.colType});
            this.dgvType.Location = new System.Drawing.Point(6, 20);
            this.dgvType.MultiSelect = false;
            this.dgvType.Name = "dgvType";
            this.dgvType.RowHeadersVisible = false;
            this.dgvType.RowTemplate.Height = 23;
            this.dgvType.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvType.Size = new System.Drawing.Size(372, 227);
            this.dgvType.TabIndex = 1;
            // 
            // colNO
            // 
            this.colNO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colNO.FillWeight = 60F;
            this.colNO.HeaderText = "Dry Contact NO.";
            this.colNO.Name = "colNO";
            this.colNO.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNO.Width = 138;
            // 
            // colType_ID
            // 
            this.colType_ID.HeaderText = "Type ID";
            this.colType_ID.Name = "colType_ID";
            this.colType_ID.Visible = false;
            // 
            // colType
            // 
            this.colType.HeaderText = "Type";
            this.colType.Items.AddRange(new object[] {
            "Mechanical Switch",
            "Single On",
            "Single Off",
            "Single On/Off",
            "Combination On",
            "Combination Off",
            "Combination On/Off",
            "Invalid"});
            this.colType.Name = "colType";
            this.colType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // chkSync
            // 
            this.chkSync.AutoSize = true;
            this.chkSync.ForeColor = System.Drawing.Color.Red;
            this.chkSync.Location = new System.Drawing.Point(18, 275);
            this.chkSync.Name = "chkSync";
            this.chkSync.Size = new System.Drawing.Size(144, 16);
            this.chkSync.TabIndex = 7;
            this.chkSync.Text = "Modify Synchronously";
            this.chkSync.UseVisualStyleBackColor = true;
            // 
            // frmModify_Type
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 306);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpModifyType);
            this.Controls.Add(this.chkSync);
            this.Name = "frmModify_Type";
            this.Text = "Modify Type";
            this.grpModifyType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpModifyType;
        private System.Windows.Forms.DataGridView dgvType;
        private System.Windows.Forms.CheckBox chkSync;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType_ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn colType;
    }
}
