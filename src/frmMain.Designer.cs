namespace EASYnc_Lite
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The tray icon goes with the window.
                Utilities.trayIcon = null;
                notifyIcon.Visible = false;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewTasks = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnDesktopPath = new System.Windows.Forms.ColumnHeader();
            this.columnDevicePath = new System.Windows.Forms.ColumnHeader();
            this.columnMethod = new System.Windows.Forms.ColumnHeader();
            this.columnSchedule = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnProfiles = new System.Windows.Forms.Button();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnCheckUpdate = new System.Windows.Forms.Button();
            this.lblDevice = new System.Windows.Forms.Label();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.timerDevice = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // listViewTasks
            // 
            this.listViewTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewTasks.CheckBoxes = true;
            this.listViewTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnDesktopPath,
            this.columnDevicePath,
            this.columnMethod,
            this.columnSchedule,
            this.columnStatus});
            this.listViewTasks.FullRowSelect = true;
            this.listViewTasks.HideSelection = false;
            this.listViewTasks.Location = new System.Drawing.Point(12, 12);
            this.listViewTasks.MultiSelect = false;
            this.listViewTasks.Name = "listViewTasks";
            this.listViewTasks.Size = new System.Drawing.Size(620, 306);
            this.listViewTasks.TabIndex = 0;
            this.listViewTasks.UseCompatibleStateImageBehavior = false;
            this.listViewTasks.View = System.Windows.Forms.View.Details;
            this.listViewTasks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewTasks_ItemChecked);
            // 
            // columnName
            // 
            this.columnName.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_columnName;
            this.columnName.Width = 140;
            // 
            // columnDesktopPath
            // 
            this.columnDesktopPath.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_columnDesktopPath;
            this.columnDesktopPath.Width = 120;
            // 
            // columnDevicePath
            // 
            this.columnDevicePath.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_columnDevicePath;
            this.columnDevicePath.Width = 120;
            // 
            // columnMethod
            // 
            this.columnMethod.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_columnMethod;
            this.columnMethod.Width = 90;
            // 
            // columnSchedule
            // 
            this.columnSchedule.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_columnSchedule;
            this.columnSchedule.Width = 120;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_columnStatus;
            this.columnStatus.Width = 140;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(644, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(124, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_btnAdd;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Location = new System.Drawing.Point(644, 41);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(124, 23);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_btnEdit;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Location = new System.Drawing.Point(644, 70);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(124, 23);
            this.btnPreview.TabIndex = 3;
            this.btnPreview.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_btnPreview;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnSync
            // 
            this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSync.Location = new System.Drawing.Point(644, 99);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(124, 23);
            this.btnSync.TabIndex = 4;
            this.btnSync.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_btnSync;
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Location = new System.Drawing.Point(644, 128);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(124, 23);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_btnStop;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnProfiles
            // 
            this.btnProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProfiles.Location = new System.Drawing.Point(644, 157);
            this.btnProfiles.Name = "btnProfiles";
            this.btnProfiles.Size = new System.Drawing.Size(124, 23);
            this.btnProfiles.TabIndex = 6;
            this.btnProfiles.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_btnProfiles;
            this.btnProfiles.UseVisualStyleBackColor = true;
            this.btnProfiles.Click += new System.EventHandler(this.btnProfiles_Click);
            // 
            // btnLog
            // 
            this.btnLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLog.Location = new System.Drawing.Point(644, 186);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(124, 23);
            this.btnLog.TabIndex = 7;
            this.btnLog.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_btnLog;
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckUpdate.Location = new System.Drawing.Point(644, 215);
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Size = new System.Drawing.Size(124, 23);
            this.btnCheckUpdate.TabIndex = 8;
            this.btnCheckUpdate.Text = global::EASYnc_Lite.Properties.Settings.Default.frmMain_btnCheckUpdate;
            this.btnCheckUpdate.UseVisualStyleBackColor = true;
            this.btnCheckUpdate.Click += new System.EventHandler(this.btnCheckUpdate_Click);
            // 
            // lblDevice
            // 
            this.lblDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDevice.Location = new System.Drawing.Point(12, 326);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(620, 16);
            this.lblDevice.TabIndex = 9;
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = global::EASYnc_Lite.Properties.Resources.NotifyIcon;
            this.notifyIcon.Text = global::EASYnc_Lite.Properties.Settings.Default.string_EasySync;
            this.notifyIcon.Visible = true;
            this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.notifyIcon_BalloonTipClicked);
            // 
            // timerDevice
            // 
            this.timerDevice.Enabled = true;
            this.timerDevice.Interval = 1000;
            this.timerDevice.Tick += new System.EventHandler(this.timerDevice_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 351);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnProfiles);
            this.Controls.Add(this.btnLog);
            this.Controls.Add(this.btnCheckUpdate);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.listViewTasks);
            this.Icon = global::EASYnc_Lite.Properties.Resources.NotifyIcon;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::EASYnc_Lite.Properties.Settings.Default.string_EasySync;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.ListView listViewTasks;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnDesktopPath;
        private System.Windows.Forms.ColumnHeader columnDevicePath;
        private System.Windows.Forms.ColumnHeader columnMethod;
        private System.Windows.Forms.ColumnHeader columnSchedule;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnProfiles;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.Button btnCheckUpdate;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.Timer timerDevice;
    }
}
