namespace Products
{
    partial class frmModify_Delay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModify_Delay));
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpModifyDelay = new System.Windows.Forms.GroupBox();
            this.dgvDelay = new System.Windows.Forms.DataGridView();
            this.colNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkSync = new System.Windows.Forms.CheckBox();
            this.picError = new System.Windows.Forms.PictureBox();
            this.picModify = new System.Windows.Forms.PictureBox();
            this.picNormal = new System.Windows.Forms.PictureBox();
            this.grpModifyDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNormal)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 271);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpModifyDelay
            // 
            this.grpModifyDelay.Controls.Add(this.dgvDelay);
            this.grpModifyDelay.Location = new System.Drawing.Point(12, 12);
            this.grpModifyDelay.Name = "grpModifyDelay";
            this.grpModifyDelay.Size = new System.Drawing.Size(384, 253);
            this.grpModifyDelay.TabIndex = 8;
            this.grpModifyDelay.TabStop = false;
            // 
            // dgvDelay
            // 
            this.dgvDelay.AllowUserToAddRows = false;
            this.dgvDelay.AllowUserToDeleteRows = false;
            this.dgvDelay.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.dgvDelay.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDelay.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDelay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDelay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNO,
            this.colType_ID,
            this.colDelay,
            this.colStatus_Value,
            this.colStatus});
            this.dgvDelay.Location = new System.Drawing.Point(6, 20);
            this.dgvDelay.MultiSelect = false;
            this.dgvDelay.Name = "dgvDelay";
            this.dgvDelay.ReadOnly = true;
            this.dgvDelay.RowHeadersVisible = false;
            this.dgvDelay.RowTemplate.Height = 23;
            this.dgvDelay.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvDelay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDelay.Size = new System.Drawing.Size(372, 227);
            this.dgvDelay.TabIndex = 1;
            // 
            // colNO
            // 
            this.colNO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colNO.FillWeight = 60F;
            this.colNO.HeaderText = "Dry Contact NO.";
            this.colNO.Name = "colNO";
            this.colNO.ReadOnly = true;
            this.colNO.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNO.Width = 138;
            // 
            // colType_ID
            // 
            this.colType_ID.HeaderText = "Type ID";
            this.colType_ID.Name = "colType_ID";
            this.colType_ID.ReadOnly = true;
            this.colType_ID.Visible = false;
            // 
            // colDelay
            // 
            this.colDelay.HeaderText = "Delay(mm:ss)";
            this.colDelay.Name = "colDelay";
            this.colDelay.ReadOnly = true;
            this.colDelay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStatus_Value
            // 
            this.colStatus_Value.HeaderText = "Status Value";
            this.colStatus_Value.Name = "colStatus_Value";
            this.colStatus_Value.ReadOnly = true;
            this.colStatus_Value.Visible = false;
            // 
            // colStatus
            // 
            this.colStatus.FillWeight = 30F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(234, 271);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // chkSync
            // 
            this.chkSync.AutoSize = true;
            this.chkSync.ForeColor = System.Drawing.Color.Red;
            this.chkSync.Location = new System.Drawing.Point(18, 275);
            this.chkSync.Name = "chkSync";
            this.chkSync.Size = new System.Drawing.Size(144, 16);
            this.chkSync.TabIndex = 11;
            this.chkSync.Text = "Modify Synchronously";
            this.chkSync.UseVisualStyleBackColor = true;
            // 
            // picError
            // 
            this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
            this.picError.Location = new System.Drawing.Point(212, 275);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(16, 16);
            this.picError.TabIndex = 14;
            this.picError.TabStop = false;
            this.picError.Visible = false;
            // 
            // picModify
            // 
            this.picModify.Image = ((System.Drawing.Image)(resources.GetObject("picModify.Image")));
            this.picModify.Location = new System.Drawing.Point(190, 275);
            this.picModify.Name = "picModify";
            this.picModify.Size = new System.Drawing.Size(16, 16);
            this.picModify.TabIndex = 13;
            this.picModify.TabStop = false;
            this.picModify.Visible = false;
            // 
            // picNormal
            // 
            this.picNormal.Image = ((System.Drawing.Image)(resources.GetObject("picNormal.Image")));
            this.picNormal.Location = new System.Drawing.Point(168, 275);
            this.picNormal.Name = "picNormal";
            this.picNormal.Size = new System.Drawing.Size(16, 16);
            this.picNormal.TabIndex = 12;
            this.picNormal.TabStop = false;
            this.picNormal.Visible = false;
            // 
            // frmModify_Delay
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 306);
            this.Controls.Add(this.picError);
            this.Controls.Add(this.picModify);
            this.Controls.Add(this.picNormal);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpModifyDelay);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkSync);
            this.Name = "frmModify_Delay";
            this.ShowInTaskbar = true;
            this.Text = "Modify Delay";
            this.grpModifyDelay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNormal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpModifyDelay;
        private System.Windows.Forms.DataGridView dgvDelay;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkSync;
        private System.Windows.Forms.PictureBox picError;
        private System.Windows.Forms.PictureBox picModify;
        private System.Windows.Forms.PictureBox picNormal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDelay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus_Value;
        private System.Windows.Forms.DataGridViewImageColumn colStatus;
    }
}
