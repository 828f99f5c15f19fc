namespace EASYnc_Lite
{
    partial class frmProtocol
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProtocol));
            this.dataSetProtocol = new System.Data.DataSet();
            this.Protocol = new System.Data.DataTable();
            this.Type = new System.Data.DataColumn();
            this.Message = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.Time = new System.Data.DataColumn();
            this.dataColumnContext = new System.Data.DataColumn();
            this.protocolGridView = new System.Windows.Forms.DataGridView();
            this.TypeImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.messageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filter = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripProtocol = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonErrors = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWarnings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMessages = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetProtocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Protocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.protocolGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filter)).BeginInit();
            this.toolStripProtocol.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataSetProtocol
            // 
            this.dataSetProtocol.DataSetName = "DataSetProtocol";
            this.dataSetProtocol.Tables.AddRange(new System.Data.DataTable[] {
            this.Protocol});
            // 
            // Protocol
            // 
            this.Protocol.Columns.AddRange(new System.Data.DataColumn[] {
            this.Type,
            this.Message,
            this.dataColumn1,
            this.Time,
            this.dataColumnContext});
            this.Protocol.TableName = "Protocol";
            // 
            // Type
            // 
            this.Type.ColumnName = "Type";
            this.Type.DataType = typeof(short);
            this.Type.DefaultValue = ((short)(0));
            // 
            // Message
            // 
            this.Message.ColumnName = "Message";
            this.Message.DefaultValue = "\"\"";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Image";
            this.dataColumn1.DataType = typeof(object);
            // 
            // Time
            // 
            this.Time.Caption = "Time";
            this.Time.ColumnName = "Time";
            this.Time.DataType = typeof(System.DateTime);
            // 
            // dataColumnContext
            // 
            this.dataColumnContext.ColumnName = "Context";
            // 
            // protocolGridView
            // 
            this.protocolGridView.AllowUserToAddRows = false;
            this.protocolGridView.AllowUserToDeleteRows = false;
            this.protocolGridView.AllowUserToResizeRows = false;
            this.protocolGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.protocolGridView.AutoGenerateColumns = false;
            this.protocolGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.protocolGridView.BackgroundColor = System.Drawing.Color.White;
            this.protocolGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.protocolGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TypeImage,
            this.dataGridViewTextBoxColumn1,
            this.messageDataGridViewTextBoxColumn});
            this.protocolGridView.DataSource = this.filter;
            this.protocolGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.protocolGridView.Location = new System.Drawing.Point(0, 28);
            this.protocolGridView.MultiSelect = false;
            this.protocolGridView.Name = "protocolGridView";
            this.protocolGridView.RowHeadersVisible = false;
            this.protocolGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.protocolGridView.ShowCellErrors = false;
            this.protocolGridView.ShowEditingIcon = false;
            this.protocolGridView.ShowRowErrors = false;
            this.protocolGridView.Size = new System.Drawing.Size(586, 432);
            this.protocolGridView.TabIndex = 0;
            this.protocolGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.protocolGridView_CellContentClick);
            // 
            // TypeImage
            // 
            this.TypeImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TypeImage.DataPropertyName = "Image";
            this.TypeImage.FillWeight = 30F;
            this.TypeImage.HeaderText = "";
            this.TypeImage.MinimumWidth = 30;
            this.TypeImage.Name = "TypeImage";
            this.TypeImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TypeImage.Width = 30;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Time";
            dataGridViewCellStyle2.Format = "T";
            dataGridViewCellStyle2.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.FillWeight = 50F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Time";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // messageDataGridViewTextBoxColumn
            // 
            this.messageDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.messageDataGridViewTextBoxColumn.DataPropertyName = "Message";
            this.messageDataGridViewTextBoxColumn.FillWeight = 127.5449F;
            this.messageDataGridViewTextBoxColumn.HeaderText = "Message";
            this.messageDataGridViewTextBoxColumn.Name = "messageDataGridViewTextBoxColumn";
            // 
            // filter
            // 
            this.filter.AllowNew = false;
            this.filter.DataSource = this.dataSetProtocol;
            this.filter.DataMember = "Protocol";
            // 
            // toolStripProtocol
            // 
            this.toolStripProtocol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonErrors,
            this.toolStripButtonWarnings,
            this.toolStripButtonMessages,
            this.toolStripSeparator1,
            this.btnExport,
            this.btnClear});
            this.toolStripProtocol.Location = new System.Drawing.Point(0, 0);
            this.toolStripProtocol.Name = "toolStripProtocol";
            this.toolStripProtocol.Size = new System.Drawing.Size(586, 25);
            this.toolStripProtocol.TabIndex = 4;
            this.toolStripProtocol.Text = "toolStripProtocol";
            this.toolStripProtocol.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripProtocol_ItemClicked);
            // 
            // toolStripButtonErrors
            // 
            this.toolStripButtonErrors.Checked = true;
            this.toolStripButtonErrors.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.toolStripButtonErrors.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonErrors.Image")));
            this.toolStripButtonErrors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonErrors.Name = "toolStripButtonErrors";
            this.toolStripButtonErrors.Size = new System.Drawing.Size(56, 22);
            this.toolStripButtonErrors.Text = global::EASYnc_Lite.Properties.Settings.Default.frmProtocol_toolStripButtonErrors;
            this.toolStripButtonErrors.ToolTipText = "Errors";
            this.toolStripButtonErrors.Click += new System.EventHandler(this.toolStripButtonErrors_Click);
            // 
            // toolStripButtonWarnings
            // 
            this.toolStripButtonWarnings.Checked = true;
            this.toolStripButtonWarnings.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.toolStripButtonWarnings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWarnings.Image")));
            this.toolStripButtonWarnings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWarnings.Name = "toolStripButtonWarnings";
            this.toolStripButtonWarnings.Size = new System.Drawing.Size(72, 22);
            this.toolStripButtonWarnings.Text = global::EASYnc_Lite.Properties.Settings.Default.frmProtocol_toolStripButtonWarnings;
            this.toolStripButtonWarnings.Click += new System.EventHandler(this.toolStripButtonWarnings_Click);
            // 
            // toolStripButtonMessages
            // 
            this.toolStripButtonMessages.Checked = true;
            this.toolStripButtonMessages.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.toolStripButtonMessages.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMessages.Image")));
            this.toolStripButtonMessages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMessages.Name = "toolStripButtonMessages";
            this.toolStripButtonMessages.Size = new System.Drawing.Size(74, 22);
            this.toolStripButtonMessages.Text = global::EASYnc_Lite.Properties.Settings.Default.toolStripButtonMessages;
            this.toolStripButtonMessages.Click += new System.EventHandler(this.toolStripButtonMessages_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(59, 22);
            this.btnExport.Text = "Export";
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClear
            // 
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(52, 22);
            this.btnClear.Text = global::EASYnc_Lite.Properties.Settings.Default.frmProtocol_btnClear;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn1.DataPropertyName = "Image";
            this.dataGridViewImageColumn1.FillWeight = 30F;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.MinimumWidth = 30;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.Width = 30;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn2.DataPropertyName = "Image";
            this.dataGridViewImageColumn2.FillWeight = 30F;
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.MinimumWidth = 30;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn2.Width = 30;
            // 
            // frmProtocol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 459);
            this.Controls.Add(this.toolStripProtocol);
            this.Controls.Add(this.protocolGridView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmProtocol";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_btnLog;
            this.Activated += new System.EventHandler(this.frmProtocol_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetProtocol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Protocol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.protocolGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filter)).EndInit();
            this.toolStripProtocol.ResumeLayout(false);
            this.toolStripProtocol.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.DataTable Protocol;
        private System.Data.DataColumn Type;
        private System.Data.DataColumn Message;
        private System.Windows.Forms.DataGridView protocolGridView;
        private System.Windows.Forms.ToolStrip toolStripProtocol;
        private System.Windows.Forms.ToolStripButton toolStripButtonErrors;
        private System.Windows.Forms.ToolStripButton toolStripButtonWarnings;
        private System.Windows.Forms.ToolStripButton toolStripButtonMessages;
        private System.Data.DataColumn dataColumn1;
        private System.Windows.Forms.BindingSource filter;
        private System.Data.DataColumn Time;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton btnClear;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Data.DataColumn dataColumnContext;
        private System.Windows.Forms.DataGridViewImageColumn TypeImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn messageDataGridViewTextBoxColumn;
        public System.Data.DataSet dataSetProtocol;

    }
}
