namespace Products
{
    partial class frmModify_Mode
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
            this.grpModifyMode = new System.Windows.Forms.GroupBox();
            this.dgvMode = new System.Windows.Forms.DataGridView();
            this.colNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMode_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.chkSync = new System.Windows.Forms.CheckBox();
            this.grpModifyMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMode)).BeginInit();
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
            // grpModifyMode
            // 
            this.grpModifyMode.Controls.Add(this.dgvMode);
            this.grpModifyMode.Location = new System.Drawing.Point(12, 12);
            this.grpModifyMode.Name = "grpModifyMode";
            this.grpModifyMode.Size = new System.Drawing.Size(384, 253);
            this.grpModifyMode.TabIndex = 4;
            this.grpModifyMode.TabStop = false;
            // 
            // dgvMode
            // 
            this.dgvMode.AllowUserToAddRows = false;
            this.dgvMode.AllowUserToDeleteRows = false;
            this.dgvMode.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.dgvMode.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMode.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNO,
            this.colMode_ID,
            this.colMode});
            this.dgvMode.Location = new System.Drawing.Point(6, 20);
            this.dgvMode.MultiSelect = false;
            this.dgvMode.Name = "dgvMode";
            this.dgvMode.RowHeadersVisible = false;
            this.dgvMode.RowTemplate.Height = 23;
            this.dgvMode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvMode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMode.Size = new System.Drawing.Size(372, 227);
            this.dgvMode.TabIndex = 1;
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
            // colMode_ID
            // 
            this.colMode_ID.HeaderText = "Mode ID";
            this.colMode_ID.Name = "colMode_ID";
            this.colMode_ID.Visible = false;
            // 
            // colMode
            // 
            this.colMode.HeaderText = "Mode";
            this.colMode.Items.AddRange(new object[] {
            "On/Off Mode",
            "Dimming Mode"});
            this.colMode.Name = "colMode";
            this.colMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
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
            // frmModify_Mode
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 306);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpModifyMode);
            this.Controls.Add(this.chkSync);
            this.Name = "frmModify_Mode";
            this.Text = "Modify Mode";
            this.grpModifyMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpModifyMode;
        private System.Windows.Forms.DataGridView dgvMode;
        private System.Windows.Forms.CheckBox chkSync;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMode_ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMode;
    }
}
