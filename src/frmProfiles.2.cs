using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace EASYnc_Lite
{
    /// <summary>
    /// Форма Конкретного профиля
    /// </summary>
    /// 
    #region "frmProfiles (Class)"
    public class frmProfiles : System.Windows.Forms.Form
    {
        public DataTable tableProfiles;
        public Profiles ProfilesObject;

        public frmMain mainWindow = null;

        public string prevValue = "";




        public frmProfiles()
        {
            InitializeComponent();
        }

        #region "Methods"
        public void SetTable(ref DataTable table)
        {
            tableProfiles = table;
            // Turned off before binding, so only the designer's ColumnName column, bound to Name,
            // is shown.
            dataGridViewProfiles.AutoGenerateColumns = false;
            dataGridViewProfiles.DataSource = tableProfiles;
        }

        /// <summary>
        /// Кнопка Rename
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            if (dataGridViewProfiles.RowCount > 0 && dataGridViewProfiles.CurrentCell != null && dataGridViewProfiles.CurrentCell.RowIndex >= 0)
            {
                // The grid uses EditOnF2, so editing of the current cell is started here
                // explicitly.
                dataGridViewProfiles.ReadOnly = false;
                dataGridViewProfiles.BeginEdit(true);
            }
        }
        /// <summary>
        /// Кнопка Delete
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {

            if (dataGridViewProfiles.RowCount > 0 && dataGridViewProfiles.CurrentCell != null && dataGridViewProfiles.CurrentCell.RowIndex >= 0)
            {
                if (MessageBox.Show(Properties.Settings.Default.msg_AskDeleteProfile, Application.ProductName.ToString(), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {

                    int rowIndex = dataGridViewProfiles.CurrentCell.RowIndex;
                    if (rowIndex >= 0)
                    {
                        // The name is read before Delete, because after deletion the grid no
                        // longer shows that row at this index.
                        string name = dataGridViewProfiles.Rows[rowIndex].Cells["ColumnName"].Value.ToString();
                        // The grid row index is used as the table row index, so both must list the
                        // same rows in the same order.
                        tableProfiles.Rows[rowIndex].Delete();
                        ProfilesObject.DeleteProfile(name);


                    }
                }
            }

            // Focus returns to the grid whatever the outcome, including a cancelled delete.
            dataGridViewProfiles.Select();
        }

        private void dataGridViewProfiles_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dataGridViewProfiles.Columns[e.ColumnIndex].Name == "ColumnName")
            {
                // The old name is kept so that CellEndEdit can tell a real rename from an
                // unchanged edit.
                prevValue = dataGridViewProfiles.Rows[e.RowIndex].Cells["ColumnName"].Value.ToString();
            }
        }

        private void dataGridViewProfiles_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewProfiles.Columns[e.ColumnIndex].Name == "ColumnName")
            {
                string strNewName = dataGridViewProfiles.Rows[e.RowIndex].Cells["ColumnName"].Value.ToString();
                // The comparison is case-sensitive, so changing only letter case still renames the
                // profile.
                if (prevValue != strNewName) ProfilesObject.RenameProfile(prevValue, strNewName);
            }
        }

        private void dataGridViewProfiles_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Name column context verification
            if (dataGridViewProfiles.Columns[e.ColumnIndex].Name == "ColumnName" && dataGridViewProfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].IsInEditMode)
            {
                string strProfileName = e.FormattedValue.ToString();
                // Characters not allowed in file names are removed before the checks, so "a/b"
                // becomes "ab".
                foreach (Char invalidFileNameChar in Path.GetInvalidFileNameChars())
                {
                    strProfileName = strProfileName.Replace(invalidFileNameChar.ToString(), "");
                }

                ((DataGridView)sender).CurrentCell.Value = strProfileName; // Automatically sets Cancel to false

                // A name made only of such characters ends up empty. Cancelling keeps the cell in
                // edit mode until a usable name is entered.
                if (String.IsNullOrEmpty(strProfileName))
                {
                    Utilities.ShowMessage(Application.ProductName, Properties.Settings.Default.msg_ErrEmptyProfileName);
                    e.Cancel = true;
                    // Prevents further changes up until that cell has something to pass the check (maybe automatically now)
                }
                else
                {
                    dataGridViewProfiles.Rows[e.RowIndex].ErrorText = "";
                }
                // Names must be unique. The comparison is exact and case-sensitive, and it skips
                // the row being edited.
                foreach (DataGridViewRow row in dataGridViewProfiles.Rows)
                {
                    if (row.Index != e.RowIndex && row.Cells[e.ColumnIndex].Value.ToString() == strProfileName)
                    {
                        Utilities.ShowMessage(Application.ProductName, Properties.Settings.Default.msg_ErrEmptyProfileName);
                        e.Cancel = true;
                        // Prevents further changes up until that cell has something to pass the check (maybe automatically now)
                    }
                }
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Nothing happens when no main window was given or no cell is selected.
            if (mainWindow == null) return;
            if (dataGridViewProfiles.CurrentCell == null) return;
            int rowIndex = dataGridViewProfiles.CurrentCell.RowIndex;
            if (rowIndex >= 0)
            {
                string name = dataGridViewProfiles.Rows[rowIndex].Cells["ColumnName"].Value.ToString();

                Profiles.ActivateProfile(name);
                // Reloads the main window's tasks so they reflect the profile just activated.
                mainWindow.LoadTasksFromProfile();
            }
        }

        private void frmProfiles_Load(object sender, EventArgs e)
        {
            // DialogOpen stays true from load until closing, and both steps are logged.
            Processing.DialogOpen = true;
            Log.AddToProtocol(12, Properties.Settings.Default.msg_Log_DialogOpened.Replace("%1", this.Text));
        }

        private void frmProfiles_FormClosing(object sender, FormClosingEventArgs e)
        {
            Processing.DialogOpen = false;
            Log.AddToProtocol(12, Properties.Settings.Default.msg_Log_DialogClosed.Replace("%1", this.Text));
        }
        #endregion
        #region "Windows Form Designer generated code"
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dataGridViewProfiles;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.Button btnActivate;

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
            // frmProfiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(357, 323);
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
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProfiles_FormClosing);
            this.Load += new System.EventHandler(this.frmProfiles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProfiles)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
