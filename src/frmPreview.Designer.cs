using System;
using System.Drawing;
using System.Windows.Forms;
using EASYnc_Lite.Properties;
using Debug = System.Diagnostics.Debug;

namespace EASYnc_Lite
{
    public partial class frmPreview : Form
    {
        private Label lblTaskTitle;
        private Label lblDesktopPath;
        private Label lblDevicePath;
        private TextBox txtDesktopPath;
        private TextBox txtDevicePath;
        private TextBox txtAction;
        private Label lblAction;
        private Label lblPreviewTable;
        private Label lblFilter;
        private TextBox txtFilter;
        private CheckBox chkProcessSubfolders;
        private Button btnCancel;
        private Button btnRun;
        private Label lblReadyToRun;
        private Label lblFilesCnt;
        private Label lblFiles;
        private Label lblKbytes;
        private Label lblKbytesCnt;
        public ListView FilesView;
        private GroupBox groupBox1;
        private System.Windows.Forms.Timer timerAsinUpdateList;
        private Label lblWait;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreview));
            this.lblTaskTitle = new System.Windows.Forms.Label();
            this.txtDesktopPath = new System.Windows.Forms.TextBox();
            this.txtDevicePath = new System.Windows.Forms.TextBox();
            this.txtAction = new System.Windows.Forms.TextBox();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.lblFilesCnt = new System.Windows.Forms.Label();
            this.lblKbytesCnt = new System.Windows.Forms.Label();
            this.FilesView = new System.Windows.Forms.ListView();
            this.lblKbytes = new System.Windows.Forms.Label();
            this.lblFiles = new System.Windows.Forms.Label();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkProcessSubfolders = new System.Windows.Forms.CheckBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.lblReadyToRun = new System.Windows.Forms.Label();
            this.lblPreviewTable = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.lblDevicePath = new System.Windows.Forms.Label();
            this.lblDesktopPath = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.timerAsinUpdateList = new System.Windows.Forms.Timer(this.components);
            this.lblWait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTaskTitle
            // 
            this.lblTaskTitle.AutoSize = true;
            this.lblTaskTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTaskTitle.Location = new System.Drawing.Point(22, 15);
            this.lblTaskTitle.Name = "lblTaskTitle";
            this.lblTaskTitle.Size = new System.Drawing.Size(112, 22);
            this.lblTaskTitle.TabIndex = 0;
            this.lblTaskTitle.Text = Settings.Default.frmPreview_lblTaskTitle;
            // 
            // txtDesktopPath
            // 
            this.txtDesktopPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtDesktopPath.Location = new System.Drawing.Point(157, 51);
            this.txtDesktopPath.Name = "txtDesktopPath";
            this.txtDesktopPath.ReadOnly = true;
            this.txtDesktopPath.Size = new System.Drawing.Size(344, 20);
            this.txtDesktopPath.TabIndex = 2;
            // 
            // txtDevicePath
            // 
            this.txtDevicePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtDevicePath.Location = new System.Drawing.Point(157, 77);
            this.txtDevicePath.Name = "txtDevicePath";
            this.txtDevicePath.ReadOnly = true;
            this.txtDevicePath.Size = new System.Drawing.Size(344, 20);
            this.txtDevicePath.TabIndex = 2;
            // 
            // txtAction
            // 
            this.txtAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtAction.Location = new System.Drawing.Point(157, 103);
            this.txtAction.Name = "txtAction";
            this.txtAction.ReadOnly = true;
            this.txtAction.Size = new System.Drawing.Size(344, 20);
            this.txtAction.TabIndex = 2;
            // 
            // txtFilter
            // 
            this.txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtFilter.Location = new System.Drawing.Point(157, 128);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.ReadOnly = true;
            this.txtFilter.Size = new System.Drawing.Size(148, 20);
            this.txtFilter.TabIndex = 2;
            // 
            // lblFilesCnt
            // 
            this.lblFilesCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFilesCnt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFilesCnt.Location = new System.Drawing.Point(20, 436);
            this.lblFilesCnt.Name = "lblFilesCnt";
            this.lblFilesCnt.Size = new System.Drawing.Size(42, 16);
            this.lblFilesCnt.TabIndex = 8;
            this.lblFilesCnt.Text = "15";
            this.lblFilesCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFilesCnt.Click += new System.EventHandler(this.lblFilesCnt_Click);
            // 
            // lblKbytesCnt
            // 
            this.lblKbytesCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblKbytesCnt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKbytesCnt.Location = new System.Drawing.Point(118, 436);
            this.lblKbytesCnt.Name = "lblKbytesCnt";
            this.lblKbytesCnt.Size = new System.Drawing.Size(60, 16);
            this.lblKbytesCnt.TabIndex = 8;
            this.lblKbytesCnt.Text = "123472";
            this.lblKbytesCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FilesView
            // 
            this.FilesView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FilesView.FullRowSelect = true;
            this.FilesView.GridLines = true;
            this.FilesView.Location = new System.Drawing.Point(12, 198);
            this.FilesView.Name = "FilesView";
            this.FilesView.Size = new System.Drawing.Size(498, 208);
            this.FilesView.TabIndex = 10;
            this.FilesView.UseCompatibleStateImageBehavior = false;
            this.FilesView.View = System.Windows.Forms.View.Details;
            this.FilesView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.FilesView_ItemChecked);
            this.FilesView.SizeChanged += new System.EventHandler(this.FilesView_SizeChanged);
            // 
            // lblKbytes
            // 
            this.lblKbytes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblKbytes.Location = new System.Drawing.Point(184, 438);
            this.lblKbytes.Name = "lblKbytes";
            this.lblKbytes.Size = new System.Drawing.Size(46, 15);
            this.lblKbytes.TabIndex = 9;
            this.lblKbytes.Text = Settings.Default.txt_Byte;
            // 
            // lblFiles
            // 
            this.lblFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFiles.Location = new System.Drawing.Point(67, 438);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(45, 16);
            this.lblFiles.TabIndex = 9;
            this.lblFiles.Text = Settings.Default.txt_Files;
            // 
            // btnRun
            // 
            this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRun.Location = new System.Drawing.Point(374, 429);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(136, 23);
            this.btnRun.TabIndex = 7;
            this.btnRun.Text = Settings.Default.label_Process;
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(286, 429);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = Settings.Default.label_Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkProcessSubfolders
            // 
            this.chkProcessSubfolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkProcessSubfolders.Enabled = false;
            this.chkProcessSubfolders.Location = new System.Drawing.Point(311, 131);
            this.chkProcessSubfolders.Name = "chkProcessSubfolders";
            this.chkProcessSubfolders.Size = new System.Drawing.Size(186, 17);
            this.chkProcessSubfolders.TabIndex = 6;
            this.chkProcessSubfolders.Text = Settings.Default.frmPreview_chkProcessSubfolders;
            this.chkProcessSubfolders.UseVisualStyleBackColor = true;
            // 
            // lblFilter
            // 
            this.lblFilter.Location = new System.Drawing.Point(17, 131);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(134, 13);
            this.lblFilter.TabIndex = 5;
            this.lblFilter.Text = Settings.Default.frmPreview_lblFilter;
            this.lblFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReadyToRun
            // 
            this.lblReadyToRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReadyToRun.AutoSize = true;
            this.lblReadyToRun.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblReadyToRun.Location = new System.Drawing.Point(17, 409);
            this.lblReadyToRun.Name = "lblReadyToRun";
            this.lblReadyToRun.Size = new System.Drawing.Size(149, 19);
            this.lblReadyToRun.TabIndex = 3;
            this.lblReadyToRun.Text = Settings.Default.frmPreview_lblReadyToRun;
            // 
            // lblPreviewTable
            // 
            this.lblPreviewTable.AutoSize = true;
            this.lblPreviewTable.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPreviewTable.Location = new System.Drawing.Point(17, 176);
            this.lblPreviewTable.Name = "lblPreviewTable";
            this.lblPreviewTable.Size = new System.Drawing.Size(220, 19);
            this.lblPreviewTable.TabIndex = 3;
            this.lblPreviewTable.Text = Settings.Default.frmPreview_lblPreviewTable;
            // 
            // lblAction
            // 
            this.lblAction.Location = new System.Drawing.Point(21, 106);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(130, 13);
            this.lblAction.TabIndex = 1;
            this.lblAction.Text = Settings.Default.frmPreview_lblAction;
            this.lblAction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDevicePath
            // 
            this.lblDevicePath.Location = new System.Drawing.Point(21, 80);
            this.lblDevicePath.Name = "lblDevicePath";
            this.lblDevicePath.Size = new System.Drawing.Size(130, 13);
            this.lblDevicePath.TabIndex = 1;
            this.lblDevicePath.Text = Settings.Default.frmPreview_lblDevicePath;
            this.lblDevicePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDesktopPath
            // 
            this.lblDesktopPath.Location = new System.Drawing.Point(21, 54);
            this.lblDesktopPath.Name = "lblDesktopPath";
            this.lblDesktopPath.Size = new System.Drawing.Size(130, 13);
            this.lblDesktopPath.TabIndex = 1;
            this.lblDesktopPath.Text = Settings.Default.frmPreview_lblDesktopPath;
            this.lblDesktopPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(498, 150);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // timerAsinUpdateList
            // 
            this.timerAsinUpdateList.Interval = 500;
            this.timerAsinUpdateList.Tick += new System.EventHandler(this.timerAsinUpdateList_Tick);
            // 
            // lblWait
            // 
            this.lblWait.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWait.Location = new System.Drawing.Point(110, 270);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(306, 40);
            this.lblWait.TabIndex = 29;
            this.lblWait.Text = Settings.Default.frmPreview_lblWait;
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWait.Visible = false;
            // 
            // frmPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(522, 466);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.FilesView);
            this.Controls.Add(this.lblKbytes);
            this.Controls.Add(this.lblFiles);
            this.Controls.Add(this.lblKbytesCnt);
            this.Controls.Add(this.lblFilesCnt);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkProcessSubfolders);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.lblReadyToRun);
            this.Controls.Add(this.lblPreviewTable);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.txtAction);
            this.Controls.Add(this.txtDevicePath);
            this.Controls.Add(this.txtDesktopPath);
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.lblDevicePath);
            this.Controls.Add(this.lblDesktopPath);
            this.Controls.Add(this.lblTaskTitle);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::EASYnc_Lite.Properties.Settings.Default, "frmPreview_Location", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::EASYnc_Lite.Properties.Settings.Default.frmPreview_Location;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 500);
            this.Name = "frmPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = EASYnc_Lite.Properties.Settings.Default.frmPreview;
            this.Shown += new System.EventHandler(this.frmPreview_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPreview_FormClosing);
            this.Load += new System.EventHandler(this.frmPreview_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
    }
}
