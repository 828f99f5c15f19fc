namespace EASYnc_Lite
{
    partial class frmAddFolders
    {
        #region Free resources
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Free resources
        /// </summary>
        /// <param name="disposing">true if choueld free resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddFolders));
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbMask = new System.Windows.Forms.GroupBox();
            this.chkSaveStructure = new System.Windows.Forms.CheckBox();
            this.txt_SyncMask = new System.Windows.Forms.ComboBox();
            this.rB_SyncAllFiles = new System.Windows.Forms.RadioButton();
            this.rB_SyncOnlyNextMask = new System.Windows.Forms.RadioButton();
            this.labelScheduleName = new System.Windows.Forms.Label();
            this.buttonScheduleOption = new System.Windows.Forms.Button();
            this.checkBoxSchedule = new System.Windows.Forms.CheckBox();
            this.rb_P2D = new System.Windows.Forms.RadioButton();
            this.rb_D2P = new System.Windows.Forms.RadioButton();
            this.cb_DeleteCopied = new System.Windows.Forms.CheckBox();
            this.rb_fullSync = new System.Windows.Forms.RadioButton();
            this.imgPC = new System.Windows.Forms.Label();
            this.imgPDA = new System.Windows.Forms.Label();
            this.txtPocketPath = new System.Windows.Forms.TextBox();
            this.btnBrowsePC = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBrowsePDA = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.picD2P = new System.Windows.Forms.PictureBox();
            this.picP2D = new System.Windows.Forms.PictureBox();
            this.picFullSync = new System.Windows.Forms.PictureBox();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.txtTaskName = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtDesktopPath = new System.Windows.Forms.ComboBox();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbProcessRootFolder = new System.Windows.Forms.RadioButton();
            this.rbProcessSubfolders = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBoxLaunch = new System.Windows.Forms.GroupBox();
            this.radioButtonOnLine = new System.Windows.Forms.RadioButton();
            this.radioButtonOnConnect = new System.Windows.Forms.RadioButton();
            this.radioButtonOnManual = new System.Windows.Forms.RadioButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.gbMask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picD2P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picP2D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullSync)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBoxLaunch.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(6, 403);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = EASYnc_Lite.Properties.Settings.Default.string_Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbMask
            // 
            this.gbMask.Controls.Add(this.chkSaveStructure);
            this.gbMask.Controls.Add(this.txt_SyncMask);
            this.gbMask.Controls.Add(this.rB_SyncAllFiles);
            this.gbMask.Controls.Add(this.rB_SyncOnlyNextMask);
            this.gbMask.Location = new System.Drawing.Point(253, 253);
            this.gbMask.Name = "gbMask";
            this.gbMask.Size = new System.Drawing.Size(222, 88);
            this.gbMask.TabIndex = 11;
            this.gbMask.TabStop = false;
            // 
            // chkSaveStructure
            // 
            this.chkSaveStructure.Checked = true;
            this.chkSaveStructure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveStructure.Enabled = false;
            this.chkSaveStructure.Location = new System.Drawing.Point(9, 120);
            this.chkSaveStructure.Name = "chkSaveStructure";
            this.chkSaveStructure.Size = new System.Drawing.Size(207, 20);
            this.chkSaveStructure.TabIndex = 12;
            this.chkSaveStructure.Text = "Keep folders structure";
            this.chkSaveStructure.UseVisualStyleBackColor = true;
            this.chkSaveStructure.Visible = false;
            // 
            // txt_SyncMask
            // 
            this.txt_SyncMask.FormattingEnabled = true;
            this.txt_SyncMask.Items.AddRange(new object[] {
            "*.txt",
            "*.jpg",
            "*.mp3",
            "*.txt, *.doc,*.odf, *.pdf, *.xls",
            "*.mp3, *.wma, *.ogg, *.wav",
            "*.jpg, *.gif, *.bmp, *.psd",
            "*.wmv, *.avi, *.mp4, *.mov"});
            this.txt_SyncMask.Location = new System.Drawing.Point(6, 61);
            this.txt_SyncMask.Name = "txt_SyncMask";
            this.txt_SyncMask.Size = new System.Drawing.Size(207, 21);
            this.txt_SyncMask.TabIndex = 15;
            // 
            // rB_SyncAllFiles
            // 
            this.rB_SyncAllFiles.Location = new System.Drawing.Point(6, 19);
            this.rB_SyncAllFiles.Name = "rB_SyncAllFiles";
            this.rB_SyncAllFiles.Size = new System.Drawing.Size(207, 17);
            this.rB_SyncAllFiles.TabIndex = 8;
            this.rB_SyncAllFiles.TabStop = true;
            this.rB_SyncAllFiles.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_rbAllFiles;
            this.rB_SyncAllFiles.UseVisualStyleBackColor = true;
            this.rB_SyncAllFiles.CheckedChanged += new System.EventHandler(this.rB_SyncAllFiles_CheckedChanged);
            // 
            // rB_SyncOnlyNextMask
            // 
            this.rB_SyncOnlyNextMask.Location = new System.Drawing.Point(6, 37);
            this.rB_SyncOnlyNextMask.Name = "rB_SyncOnlyNextMask";
            this.rB_SyncOnlyNextMask.Size = new System.Drawing.Size(208, 17);
            this.rB_SyncOnlyNextMask.TabIndex = 9;
            this.rB_SyncOnlyNextMask.TabStop = true;
            this.rB_SyncOnlyNextMask.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_rbSyncMaskOnly;
            this.rB_SyncOnlyNextMask.UseVisualStyleBackColor = true;
            this.rB_SyncOnlyNextMask.CheckedChanged += new System.EventHandler(this.rB_SyncOnlyNextMask_CheckedChanged);
            // 
            // labelScheduleName
            // 
            this.labelScheduleName.Location = new System.Drawing.Point(87, 48);
            this.labelScheduleName.Name = "labelScheduleName";
            this.labelScheduleName.Size = new System.Drawing.Size(223, 15);
            this.labelScheduleName.TabIndex = 2;
            // 
            // buttonScheduleOption
            // 
            this.buttonScheduleOption.Location = new System.Drawing.Point(6, 43);
            this.buttonScheduleOption.Name = "buttonScheduleOption";
            this.buttonScheduleOption.Size = new System.Drawing.Size(75, 23);
            this.buttonScheduleOption.TabIndex = 1;
            this.buttonScheduleOption.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_buttonScheduleOption;
            this.buttonScheduleOption.UseVisualStyleBackColor = true;
            this.buttonScheduleOption.Click += new System.EventHandler(this.buttonScheduleOption_Click);
            // 
            // checkBoxSchedule
            // 
            this.checkBoxSchedule.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxSchedule.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxSchedule.Location = new System.Drawing.Point(6, 19);
            this.checkBoxSchedule.Name = "checkBoxSchedule";
            this.checkBoxSchedule.Size = new System.Drawing.Size(222, 18);
            this.checkBoxSchedule.TabIndex = 0;
            this.checkBoxSchedule.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolder_checkBoxSchedule;
            this.checkBoxSchedule.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxSchedule.UseVisualStyleBackColor = false;
            // 
            // rb_P2D
            // 
            this.rb_P2D.BackColor = System.Drawing.Color.White;
            this.rb_P2D.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rb_P2D.Location = new System.Drawing.Point(212, 146);
            this.rb_P2D.Name = "rb_P2D";
            this.rb_P2D.Size = new System.Drawing.Size(271, 80);
            this.rb_P2D.TabIndex = 1;
            this.rb_P2D.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_rb_P2D;
            this.rb_P2D.UseVisualStyleBackColor = false;
            this.rb_P2D.CheckedChanged += new System.EventHandler(this.rb_P2D_CheckedChanged);
            // 
            // rb_D2P
            // 
            this.rb_D2P.BackColor = System.Drawing.Color.White;
            this.rb_D2P.Cursor = System.Windows.Forms.Cursors.Default;
            this.rb_D2P.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rb_D2P.Location = new System.Drawing.Point(212, 237);
            this.rb_D2P.Name = "rb_D2P";
            this.rb_D2P.Size = new System.Drawing.Size(271, 80);
            this.rb_D2P.TabIndex = 2;
            this.rb_D2P.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_rb_D2P;
            this.rb_D2P.UseVisualStyleBackColor = false;
            this.rb_D2P.CheckedChanged += new System.EventHandler(this.rb_D2P_CheckedChanged);
            // 
            // cb_DeleteCopied
            // 
            this.cb_DeleteCopied.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_DeleteCopied.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cb_DeleteCopied.Location = new System.Drawing.Point(6, 329);
            this.cb_DeleteCopied.Name = "cb_DeleteCopied";
            this.cb_DeleteCopied.Size = new System.Drawing.Size(477, 22);
            this.cb_DeleteCopied.TabIndex = 3;
            this.cb_DeleteCopied.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_cb_DeleteCopied;
            this.cb_DeleteCopied.CheckedChanged += new System.EventHandler(this.cb_DeleteCopied_CheckedChanged);
            // 
            // rb_fullSync
            // 
            this.rb_fullSync.BackColor = System.Drawing.Color.White;
            this.rb_fullSync.Checked = true;
            this.rb_fullSync.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rb_fullSync.Location = new System.Drawing.Point(212, 54);
            this.rb_fullSync.Name = "rb_fullSync";
            this.rb_fullSync.Size = new System.Drawing.Size(271, 80);
            this.rb_fullSync.TabIndex = 4;
            this.rb_fullSync.TabStop = true;
            this.rb_fullSync.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_rb_fullSync;
            this.rb_fullSync.UseVisualStyleBackColor = false;
            this.rb_fullSync.CheckedChanged += new System.EventHandler(this.rb_fullSync_CheckedChanged);
            // 
            // imgPC
            // 
            this.imgPC.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.imgPC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgPC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgPC.Image = ((System.Drawing.Image)(resources.GetObject("imgPC.Image")));
            this.imgPC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imgPC.Location = new System.Drawing.Point(6, 16);
            this.imgPC.Name = "imgPC";
            this.imgPC.Size = new System.Drawing.Size(60, 57);
            this.imgPC.TabIndex = 0;
            this.imgPC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.imgPC.Click += new System.EventHandler(this.imgPC_Click);
            // 
            // imgPDA
            // 
            this.imgPDA.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.imgPDA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgPDA.Image = ((System.Drawing.Image)(resources.GetObject("imgPDA.Image")));
            this.imgPDA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imgPDA.Location = new System.Drawing.Point(6, 16);
            this.imgPDA.Name = "imgPDA";
            this.imgPDA.Size = new System.Drawing.Size(60, 61);
            this.imgPDA.TabIndex = 2;
            this.imgPDA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPocketPath
            // 
            this.txtPocketPath.BackColor = System.Drawing.Color.White;
            this.txtPocketPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPocketPath.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtPocketPath.Location = new System.Drawing.Point(72, 57);
            this.txtPocketPath.Name = "txtPocketPath";
            this.txtPocketPath.ReadOnly = true;
            this.txtPocketPath.Size = new System.Drawing.Size(345, 20);
            this.txtPocketPath.TabIndex = 3;
            this.txtPocketPath.TabStop = false;
            this.txtPocketPath.TextChanged += new System.EventHandler(this.txtPocketPath_TextChanged);
            // 
            // btnBrowsePC
            // 
            this.btnBrowsePC.Location = new System.Drawing.Point(427, 49);
            this.btnBrowsePC.Name = "btnBrowsePC";
            this.btnBrowsePC.Size = new System.Drawing.Size(32, 23);
            this.btnBrowsePC.TabIndex = 4;
            this.btnBrowsePC.Text = "...";
            this.btnBrowsePC.UseVisualStyleBackColor = true;
            this.btnBrowsePC.Click += new System.EventHandler(this.btnBrowsePC_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(72, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(387, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_label4;
            // 
            // btnBrowsePDA
            // 
            this.btnBrowsePDA.Location = new System.Drawing.Point(427, 54);
            this.btnBrowsePDA.Name = "btnBrowsePDA";
            this.btnBrowsePDA.Size = new System.Drawing.Size(32, 23);
            this.btnBrowsePDA.TabIndex = 6;
            this.btnBrowsePDA.Text = "...";
            this.btnBrowsePDA.UseVisualStyleBackColor = true;
            this.btnBrowsePDA.Click += new System.EventHandler(this.btnBrowsePDA_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(72, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(387, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_label3;
            // 
            // picD2P
            // 
            this.picD2P.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picD2P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picD2P.Image = global::EASYnc_Lite.Properties.Resources.pc_to_pda;
            this.picD2P.Location = new System.Drawing.Point(6, 237);
            this.picD2P.Name = "picD2P";
            this.picD2P.Size = new System.Drawing.Size(200, 80);
            this.picD2P.TabIndex = 8;
            this.picD2P.TabStop = false;
            this.picD2P.DoubleClick += new System.EventHandler(this.picD2P_DoubleClick);
            this.picD2P.Click += new System.EventHandler(this.picD2P_Click);
            // 
            // picP2D
            // 
            this.picP2D.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picP2D.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picP2D.Image = global::EASYnc_Lite.Properties.Resources.pda_to_pc;
            this.picP2D.Location = new System.Drawing.Point(6, 146);
            this.picP2D.Name = "picP2D";
            this.picP2D.Size = new System.Drawing.Size(200, 80);
            this.picP2D.TabIndex = 7;
            this.picP2D.TabStop = false;
            this.picP2D.DoubleClick += new System.EventHandler(this.picP2D_DoubleClick);
            this.picP2D.Click += new System.EventHandler(this.picP2D_Click);
            // 
            // picFullSync
            // 
            this.picFullSync.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFullSync.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFullSync.Image = global::EASYnc_Lite.Properties.Resources.pc_sync_pda;
            this.picFullSync.Location = new System.Drawing.Point(6, 54);
            this.picFullSync.Name = "picFullSync";
            this.picFullSync.Size = new System.Drawing.Size(200, 80);
            this.picFullSync.TabIndex = 6;
            this.picFullSync.TabStop = false;
            this.picFullSync.DoubleClick += new System.EventHandler(this.picFullSync_DoubleClick);
            this.picFullSync.Click += new System.EventHandler(this.picFullSync_Click);
            // 
            // lblStep1
            // 
            this.lblStep1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStep1.Location = new System.Drawing.Point(6, 10);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(478, 24);
            this.lblStep1.TabIndex = 5;
            this.lblStep1.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_gbSyncMode;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrev.Enabled = false;
            this.btnPrev.Location = new System.Drawing.Point(332, 403);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(78, 24);
            this.btnPrev.TabIndex = 14;
            this.btnPrev.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_btnPrevious;
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(412, 403);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(78, 24);
            this.btnNext.TabIndex = 14;
            this.btnNext.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_btnNext;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(34, 71);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(326, 20);
            this.txtTaskName.TabIndex = 14;
            this.txtTaskName.TextChanged += new System.EventHandler(this.txtTaskName_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelScheduleName);
            this.groupBox3.Controls.Add(this.buttonScheduleOption);
            this.groupBox3.Controls.Add(this.checkBoxSchedule);
            this.groupBox3.Location = new System.Drawing.Point(168, 47);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(316, 96);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            // 
            // txtDesktopPath
            // 
            this.txtDesktopPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.txtDesktopPath.FormattingEnabled = true;
            this.txtDesktopPath.Location = new System.Drawing.Point(75, 51);
            this.txtDesktopPath.Name = "txtDesktopPath";
            this.txtDesktopPath.Size = new System.Drawing.Size(342, 21);
            this.txtDesktopPath.TabIndex = 10;
            this.txtDesktopPath.TextChanged += new System.EventHandler(this.txtDesktopPath_TextChanged);
            // 
            // lblStep2
            // 
            this.lblStep2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStep2.Location = new System.Drawing.Point(6, 10);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(469, 23);
            this.lblStep2.TabIndex = 8;
            this.lblStep2.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_gbFolders;
            // 
            // lblTaskName
            // 
            this.lblTaskName.Location = new System.Drawing.Point(31, 55);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(135, 13);
            this.lblTaskName.TabIndex = 13;
            this.lblTaskName.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_txtTaskName;
            // 
            // lblStep3
            // 
            this.lblStep3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep3.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStep3.Location = new System.Drawing.Point(6, 10);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(478, 23);
            this.lblStep3.TabIndex = 12;
            this.lblStep3.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_gbMask;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(-4, 355);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(504, 10);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(2, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(498, 392);
            this.tabControl1.TabIndex = 15;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.picD2P);
            this.tabPage1.Controls.Add(this.cb_DeleteCopied);
            this.tabPage1.Controls.Add(this.lblStep1);
            this.tabPage1.Controls.Add(this.picFullSync);
            this.tabPage1.Controls.Add(this.rb_D2P);
            this.tabPage1.Controls.Add(this.picP2D);
            this.tabPage1.Controls.Add(this.rb_fullSync);
            this.tabPage1.Controls.Add(this.rb_P2D);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(490, 366);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_tab1;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.gbMask);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.lblStep2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(490, 366);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_tab2;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.imgPDA);
            this.groupBox5.Controls.Add(this.txtPocketPath);
            this.groupBox5.Controls.Add(this.btnBrowsePDA);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Location = new System.Drawing.Point(10, 143);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(465, 91);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.imgPC);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.btnBrowsePC);
            this.groupBox4.Controls.Add(this.txtDesktopPath);
            this.groupBox4.Location = new System.Drawing.Point(10, 52);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(465, 85);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbProcessRootFolder);
            this.groupBox1.Controls.Add(this.rbProcessSubfolders);
            this.groupBox1.Location = new System.Drawing.Point(10, 253);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(226, 88);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // rbProcessRootFolder
            // 
            this.rbProcessRootFolder.AutoSize = true;
            this.rbProcessRootFolder.Location = new System.Drawing.Point(6, 37);
            this.rbProcessRootFolder.Name = "rbProcessRootFolder";
            this.rbProcessRootFolder.Size = new System.Drawing.Size(135, 17);
            this.rbProcessRootFolder.TabIndex = 12;
            this.rbProcessRootFolder.TabStop = true;
            this.rbProcessRootFolder.Text = EASYnc_Lite.Properties.Settings.Default.frmFolders_rbProcessRootFolderOnly;
            this.rbProcessRootFolder.UseVisualStyleBackColor = true;
            // 
            // rbProcessSubfolders
            // 
            this.rbProcessSubfolders.AutoSize = true;
            this.rbProcessSubfolders.Checked = true;
            this.rbProcessSubfolders.Location = new System.Drawing.Point(6, 19);
            this.rbProcessSubfolders.Name = "rbProcessSubfolders";
            this.rbProcessSubfolders.Size = new System.Drawing.Size(127, 17);
            this.rbProcessSubfolders.TabIndex = 12;
            this.rbProcessSubfolders.TabStop = true;
            this.rbProcessSubfolders.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_chkProcessSubfolders;
            this.rbProcessSubfolders.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.groupBoxLaunch);
            this.tabPage3.Controls.Add(this.lblStep3);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(490, 366);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_tab3;
            // 
            // groupBoxLaunch
            // 
            this.groupBoxLaunch.Controls.Add(this.radioButtonOnLine);
            this.groupBoxLaunch.Controls.Add(this.radioButtonOnConnect);
            this.groupBoxLaunch.Controls.Add(this.radioButtonOnManual);
            this.groupBoxLaunch.Location = new System.Drawing.Point(10, 47);
            this.groupBoxLaunch.Name = "groupBoxLaunch";
            this.groupBoxLaunch.Size = new System.Drawing.Size(148, 96);
            this.groupBoxLaunch.TabIndex = 17;
            this.groupBoxLaunch.TabStop = false;
            // 
            // radioButtonOnLine
            // 
            this.radioButtonOnLine.AutoSize = true;
            this.radioButtonOnLine.Location = new System.Drawing.Point(15, 65);
            this.radioButtonOnLine.Name = "radioButtonOnLine";
            this.radioButtonOnLine.Size = new System.Drawing.Size(55, 17);
            this.radioButtonOnLine.TabIndex = 16;
            this.radioButtonOnLine.TabStop = true;
            this.radioButtonOnLine.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_radioButtonOnLine;
            this.radioButtonOnLine.UseVisualStyleBackColor = true;
            // 
            // radioButtonOnConnect
            // 
            this.radioButtonOnConnect.AutoSize = true;
            this.radioButtonOnConnect.Location = new System.Drawing.Point(15, 42);
            this.radioButtonOnConnect.Name = "radioButtonOnConnect";
            this.radioButtonOnConnect.Size = new System.Drawing.Size(81, 17);
            this.radioButtonOnConnect.TabIndex = 16;
            this.radioButtonOnConnect.TabStop = true;
            this.radioButtonOnConnect.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_radioButtonOnConnect;
            this.radioButtonOnConnect.UseVisualStyleBackColor = true;
            // 
            // radioButtonOnManual
            // 
            this.radioButtonOnManual.AutoSize = true;
            this.radioButtonOnManual.Location = new System.Drawing.Point(15, 19);
            this.radioButtonOnManual.Name = "radioButtonOnManual";
            this.radioButtonOnManual.Size = new System.Drawing.Size(60, 17);
            this.radioButtonOnManual.TabIndex = 16;
            this.radioButtonOnManual.TabStop = true;
            this.radioButtonOnManual.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_radioButtonOnManual;
            this.radioButtonOnManual.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.lblStep4);
            this.tabPage4.Controls.Add(this.txtTaskName);
            this.tabPage4.Controls.Add(this.lblTaskName);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(490, 366);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_tab4;
            // 
            // lblStep4
            // 
            this.lblStep4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep4.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStep4.Location = new System.Drawing.Point(6, 10);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(469, 23);
            this.lblStep4.TabIndex = 15;
            this.lblStep4.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders_lblStep4;

            // 
            // frmAddFolders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 435);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddFolders";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = EASYnc_Lite.Properties.Settings.Default.frmAddFolders;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddFolders_FormClosing);
            this.Load += new System.EventHandler(this.AddFolders_Load);
            this.gbMask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picD2P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picP2D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullSync)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBoxLaunch.ResumeLayout(false);
            this.groupBoxLaunch.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
