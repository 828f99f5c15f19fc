namespace EASYnc_Lite
{
    partial class frmProfiles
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProfiles));
            this.btnRename = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridViewProfiles = new System.Windows.Forms.DataGridView();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.buttonBackup = new System.Windows.Forms.Button();
            this.buttonRestore = new System.Windows.Forms.Button();
            this.saveFileDialogProfiles = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogProfiles = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProfiles)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRename
            // 
            this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRename.Location = new System.Drawing.Point(247, 41);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(98, 23);
            this.btnRename.TabIndex = 2;
            this.btnRename.Text = global::EASYnc_Lite.Properties.Settings.Default.frmProfiles_btnRename;
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(247, 70);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(98, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = global::EASYnc_Lite.Properties.Settings.Default.label_Delete;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(247, 288);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = global::EASYnc_Lite.Properties.Settings.Default.frmProfiles_btnCancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // dataGridViewProfiles
            // 
            this.dataGridViewProfiles.AllowUserToAddRows = false;
            this.dataGridViewProfiles.AllowUserToDeleteRows = false;
            this.dataGridViewProfiles.AllowUserToResizeColumns = false;
            this.dataGridViewProfiles.AllowUserToResizeRows = false;
            this.dataGridViewProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewProfiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewProfiles.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewProfiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProfiles.ColumnHeadersVisible = false;
            this.dataGridViewProfiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName});
            this.dataGridViewProfiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dataGridViewProfiles.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewProfiles.MultiSelect = false;
            this.dataGridViewProfiles.Name = "dataGridViewProfiles";
            this.dataGridViewProfiles.RowHeadersVisible = false;
            this.dataGridViewProfiles.RowHeadersWidth = 4;
            this.dataGridViewProfiles.Size = new System.Drawing.Size(229, 262);
            this.dataGridViewProfiles.TabIndex = 0;
            this.dataGridViewProfiles.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewProfiles_CellBeginEdit);
            this.dataGridViewProfiles.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewProfiles_CellValidating);
            this.dataGridViewProfiles.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewProfiles_CellEndEdit);
            // 
            // ColumnName
            // 
            this.ColumnName.DataPropertyName = "Name";
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.Location = new System.Drawing.Point(0, 280);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(359, 2);
            this.groupBox.TabIndex = 5;
            this.groupBox.TabStop = false;
            // 
            // btnActivate
            // 
            this.btnActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnActivate.Location = new System.Drawing.Point(247, 12);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(98, 23);
            this.btnActivate.TabIndex = 1;
            this.btnActivate.Text = global::EASYnc_Lite.Properties.Settings.Default.frmProfiles_btnActivate;
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // buttonBackup
            // 
            this.buttonBackup.Location = new System.Drawing.Point(247, 99);
            this.buttonBackup.Name = "buttonBackup";
            this.buttonBackup.Size = new System.Drawing.Size(98, 23);
            this.buttonBackup.TabIndex = 6;
            this.buttonBackup.Text = global::EASYnc_Lite.Properties.Settings.Default.frmProfiles_btnExport;
            this.buttonBackup.UseVisualStyleBackColor = true;
            this.buttonBackup.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonRestore
            // 
            this.buttonRestore.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::EASYnc_Lite.Properties.Settings.Default, "frmProfiles_btnImport", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.buttonRestore.Location = new System.Drawing.Point(247, 128);
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.Size = new System.Drawing.Size(98, 23);
            this.buttonRestore.TabIndex = 7;
            this.buttonRestore.Text = global::EASYnc_Lite.Properties.Settings.Default.frmProfiles_btnImport;
            this.buttonRestore.UseVisualStyleBackColor = true;
            this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
            // 
            // saveFileDialogProfiles
            // 
            this.saveFileDialogProfiles.DefaultExt = "prf";
            this.saveFileDialogProfiles.FileName = "backup_easync.prf";
            this.saveFileDialogProfiles.Filter = "backup easync profiles|*.prf";
            // 
            // openFileDialogProfiles
            // 
            this.openFileDialogProfiles.DefaultExt = "prf";
            this.openFileDialogProfiles.FileName = "backup_easync.prf";
            this.openFileDialogProfiles.Filter = "backup easync profiles|*.prf";
            // 
            // frmProfiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(357, 323);
            this.Controls.Add(this.buttonRestore);
            this.Controls.Add(this.buttonBackup);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.dataGridViewProfiles);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.groupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProfiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::EASYnc_Lite.Properties.Settings.Default.frmProfiles;
            this.Load += new System.EventHandler(this.frmProfiles_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProfiles_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProfiles)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dataGridViewProfiles;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button buttonBackup;
        private System.Windows.Forms.Button buttonRestore;
        private System.Windows.Forms.SaveFileDialog saveFileDialogProfiles;
        private System.Windows.Forms.OpenFileDialog openFileDialogProfiles;
    }
}
