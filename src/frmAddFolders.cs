/*
 * Runs a four-step wizard that creates or edits one sync task held in a DataRow. The steps are tab
 * pages: sync direction, the two folders with mask and recursion, launch condition and schedule,
 * then the task name. The Load handler fills the controls from the row when it is attached to a
 * table, or sets defaults when it is detached. Next and Previous move between tabs, and Next on
 * the last tab runs Accept, which validates the input, writes it back into the same row and closes
 * the form. frmMain.DialogOpen is set true on load and false when the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace EASYnc_Lite
{
    public partial class frmAddFolders : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to true as soon as Accept starts, before any check, so it does not by itself mean
        /// every field was written to the row.
        /// </summary>
        public bool isChanged = false;
        public bool Connected;
        /// <summary>
        /// The task being edited or created; Accept writes straight into it, so the caller sees the
        /// new values without any copy being returned.
        /// </summary>
        private DataRow rowTask;

        /// <summary>
        /// Controls created and placed by InitializeComponent; each wizard step's controls sit on
        /// one of tabPage1 to tabPage4.
        /// </summary>
        private System.Windows.Forms.RadioButton rb_P2D;
        private System.Windows.Forms.RadioButton rb_fullSync;
        private System.Windows.Forms.RadioButton rb_D2P;
        private System.Windows.Forms.CheckBox cb_DeleteCopied;
        private System.Windows.Forms.Label imgPDA;
        private System.Windows.Forms.Label imgPC;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.TextBox txtPocketPath;
        private System.Windows.Forms.Button btnBrowsePC;
        private System.Windows.Forms.Button btnBrowsePDA;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rB_SyncOnlyNextMask;
        private System.Windows.Forms.RadioButton rB_SyncAllFiles;
        private System.Windows.Forms.GroupBox gbMask;
        private System.Windows.Forms.CheckBox chkSaveStructure;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.ComboBox txt_SyncMask;
        private System.Windows.Forms.ComboBox txtDesktopPath;
        private System.Windows.Forms.PictureBox picFullSync;
        private System.Windows.Forms.PictureBox picP2D;
        private System.Windows.Forms.PictureBox picD2P;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtTaskName;
        private System.Windows.Forms.Label lblTaskName;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonScheduleOption;
        private System.Windows.Forms.CheckBox checkBoxSchedule;
        private System.Windows.Forms.Label labelScheduleName;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private GroupBox groupBox1;
        private Label lblStep4;
        private GroupBox groupBoxLaunch;
        private RadioButton radioButtonOnLine;
        private RadioButton radioButtonOnConnect;
        private RadioButton radioButtonOnManual;
        private RadioButton rbProcessRootFolder;
        private RadioButton rbProcessSubfolders;
        #region Contructor
        /// <summary>
        /// The row is stored before InitializeComponent, and AddFolders_Load reads it, so a null
        /// row makes loading throw.
        /// </summary>
        public frmAddFolders(DataRow row)
        {
            rowTask = row;
            InitializeComponent();
        }

        #endregion

        private void AddFolders_Load(object sender, EventArgs e)
        {
            frmMain.DialogOpen = true;
            int nLaunchConditionIndex;

            // A row made by NewRow and not yet added to a table is Detached, and that state alone
            // marks a new task; any other state means an existing task is being edited.
            if (rowTask.RowState != DataRowState.Detached)
            {
                #region Edit Task
                // In edit mode the desktop path combo gets no suggested folders, only the saved
                // path as text.
                txtDesktopPath.Text         = rowTask["DesktopPath"].ToString();
                txtPocketPath.Text          = rowTask["PocketPath"].ToString();
                txt_SyncMask.Text           = rowTask["SyncMask"].ToString();
                txtTaskName.Text            = rowTask["Name"].ToString();
                // The cast needs the column to hold a bool; a DBNull value throws
                // InvalidCastException here.
                checkBoxSchedule.Checked    = (bool)rowTask["ScheduleEnabled"];
                labelScheduleName.Text      = rowTask["ScheduleName"].ToString();

                // Two method strings map to each direction radio, and the Move variants also tick
                // the delete box below, so Copy2Pocket gives D2P unticked and Move2Pocket gives
                // D2P ticked, the reverse of what Accept builds.
                if (rowTask["SyncMethod"].ToString() == Properties.Settings.Default.txt_SyncMethod_Move2Pocket ||
                    rowTask["SyncMethod"].ToString() == Properties.Settings.Default.txt_SyncMethod_Copy2Pocket)
                    rb_D2P.Checked = true;

                if (rowTask["SyncMethod"].ToString() == Properties.Settings.Default.txt_SyncMethod_Move2Desktop ||
                    rowTask["SyncMethod"].ToString() == Properties.Settings.Default.txt_SyncMethod_Copy2Desktop)
                    rb_P2D.Checked = true;

                if(rowTask["SyncMethod"].ToString() == Properties.Settings.Default.txt_SyncMethod_Move2Desktop ||
                   rowTask["SyncMethod"].ToString() == Properties.Settings.Default.txt_SyncMethod_Move2Pocket)
                        cb_DeleteCopied.Checked = true;
                else
                        cb_DeleteCopied.Checked = false;

                // Cleared first, as for a new task, so that rb_fullSync_CheckedChanged runs and
                // disables the delete option even when the designer had full sync checked.
                if (rowTask["SyncMethod"].ToString() == Properties.Settings.Default.txt_SyncMethod_Sync)
                {
                    rb_fullSync.Checked = false;
                    rb_fullSync.Checked = true;
                }

                // The mask text is set above first, so when the mask radio is chosen here its
                // handler keeps that text; choosing all files instead overwrites the text with
                // "*.*".
                if (rowTask["SyncMask"].ToString().Trim() == "*.*" || rowTask["SyncMask"].ToString().Trim().Length == 0)
                    rB_SyncAllFiles.Checked = true;
                else
                    rB_SyncOnlyNextMask.Checked = true;

                // An empty launch condition is written back into the row as 0 even though the user
                // has not pressed Finish yet.
                if (rowTask["LaunchCondition"].ToString() == "")
                    rowTask["LaunchCondition"] = 0;

                // 0 selects manual start, 1 on connect and 2 the third option; any other number
                // leaves all three radios unchecked.
                nLaunchConditionIndex = Convert.ToInt32(rowTask["LaunchCondition"]);
                if (nLaunchConditionIndex == 0)
                {
                    radioButtonOnManual.Checked = true;
                }
                else if (nLaunchConditionIndex == 1)
                {
                    radioButtonOnConnect.Checked = true;
                }
                else if (nLaunchConditionIndex == 2)
                {
                    radioButtonOnLine.Checked = true;
                }

                // Both radios are set by hand so the state does not depend on the designer
                // default, where subfolders is checked.
                if ((bool)rowTask["Recursive"] == true)
                {
                    rbProcessSubfolders.Checked = true;
                    rbProcessRootFolder.Checked = false;
                }
                else
                {
                    rbProcessRootFolder.Checked = true;
                    rbProcessSubfolders.Checked = false;
                }

                #endregion
            }
            else
            {
                #region New Task setup's methods
                    // The same clear-then-set toggle as in edit mode, followed by the all-files
                    // mask, which forces the mask text to "*.*".
                    rb_fullSync.Checked = false;
                    rb_fullSync.Checked = true;
                    rB_SyncAllFiles.Checked = true;
                    // Well-known user folders are offered as suggestions in the desktop path
                    // combo, which has a simple style, so any other path can still be typed.
                    txtDesktopPath.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                    txtDesktopPath.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    txtDesktopPath.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic));
                    txtDesktopPath.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
                #endregion
            }
        }

        /// <summary>
        /// Reads the wizard's choices, validates them and copies them into rowTask, then closes the
        /// form only if every check passes; on a failed check a message is shown and the form stays
        /// open.
        /// </summary>
        private void Accept()
        {
            string sDesktopPath = "";
            string sPocketPath  = "";
            string sSyncMethod  = "";
            isChanged = true;
            #region Get selected values

            sDesktopPath = txtDesktopPath.Text;
            sPocketPath = txtPocketPath.Text;

            // The three direction radios share one container, so only one block sets sSyncMethod;
            // if none were checked it would stay empty.
            if (rb_D2P.Checked)
            {
                if (cb_DeleteCopied.Checked)
                    sSyncMethod = Properties.Settings.Default.txt_SyncMethod_Move2Pocket;
                else
                    sSyncMethod = Properties.Settings.Default.txt_SyncMethod_Copy2Pocket;
            }

            if (rb_P2D.Checked)
            {
                if(cb_DeleteCopied.Checked)
                    sSyncMethod = Properties.Settings.Default.txt_SyncMethod_Move2Desktop;
                else
                    sSyncMethod = Properties.Settings.Default.txt_SyncMethod_Copy2Desktop;
            }

            if (rb_fullSync.Checked)
                sSyncMethod = Properties.Settings.Default.txt_SyncMethod_Sync;

            #endregion
            #region Checks for paths and mask

            // Only emptiness is checked for the pocket path; unlike the desktop path, it is not
            // checked for existence.
            if (sDesktopPath == "" || sPocketPath == "")
            {
                Utilities.ShowMessage (Properties.Settings.Default.string_EasySync, Properties.Settings.Default.msg_LocateFolders_Text);
            }
            else
            {
                #region Check desktop path
                if (!Directory.Exists(sDesktopPath))
                {
                    Utilities.ShowMessage(Properties.Settings.Default.string_EasySync, Properties.Settings.Default.msg_FolderNotExists_Text);
                    txtDesktopPath.Focus();
                }
                    #endregion
                else
                {
                    // Fields from the mask down to the launch condition are written before the
                    // name check below, so a missing name leaves those fields already changed in
                    // the row while the dialog stays open.
                    if (txt_SyncMask.Text.Trim().Length == 0)
                        rowTask["SyncMask"] = "*.*";
                    else
                        rowTask["SyncMask"] = txt_SyncMask.Text.Trim();
                    rowTask["Recursive"] = rbProcessSubfolders.Checked;
                    // The pocket path is stored as folder plus mask: "\My Documents\old.txt" with
                    // mask "*.jpg" gives "\My Documents\*.jpg". For a root entry such as "\x",
                    // GetDirectoryName returns "\", the join gives "\\*.jpg", and the replace
                    // below turns it into "\*.jpg".
                    rowTask["PocketPath"] = Path.GetDirectoryName(sPocketPath) + "\\" + rowTask["SyncMask"];
                    rowTask["PocketPath"] = rowTask["PocketPath"].ToString().Replace("\\\\", "\\");
                    rowTask["DesktopPath"] = sDesktopPath;
                    rowTask["SyncMethod"] = sSyncMethod;
                    rowTask["ScheduleEnabled"] = checkBoxSchedule.Checked;
                    // If no launch radio is checked, LaunchCondition keeps whatever the row
                    // already held.
                    if (radioButtonOnManual.Checked)
                    {
                        rowTask["LaunchCondition"] = 0;
                    }
                    else if (radioButtonOnConnect.Checked)
                    {
                        rowTask["LaunchCondition"] = 1;
                    }
                    else if (radioButtonOnLine.Checked)
                    {
                        rowTask["LaunchCondition"] = 2;
                    }

                    #region Check task name
                    if (txtTaskName.Text.Trim().Length == 0)
                    {
                        Utilities.ShowMessage(Properties.Settings.Default.string_EasySync, Properties.Settings.Default.msg_NoTaskName_Text);
                        txtTaskName.Focus();
                    }
                    else
                    {
                        rowTask["Name"] = txtTaskName.Text;
                        // Close triggers frmAddFolders_FormClosing, which clears the main form's
                        // dialog flag.
                        this.Close();
                    }
                    #endregion
                }
            }

            #endregion
        }

        #region Buttons events
        // CANCEL
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Radio buttons events
        /// <summary>
        /// Full sync has no source to delete from, so the delete option is disabled while it is
        /// chosen and enabled for either one-way direction; its checked state is kept and still
        /// read by Accept.
        /// </summary>
        private void rb_fullSync_CheckedChanged(object sender, EventArgs e)
        {
            if (!rb_fullSync.Checked)
                cb_DeleteCopied.Enabled = true;
            else
                cb_DeleteCopied.Enabled = false;
        }

        private void rb_P2D_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rb_D2P_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region CheckBox Events

        private void cb_DeleteCopied_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region Button Click event
        /// <summary>
        /// With no device present the button does nothing; otherwise it opens the device folder
        /// browser and keeps only the folder part of its result, joined to the current mask.
        /// </summary>
        private void btnBrowsePDA_Click(object sender, EventArgs e)
        {
            try
            {
                if (frmMain.m_rapi.DevicePresent)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    frmPocketBrowser browserPocket = new frmPocketBrowser();
                    browserPocket.ShowDialog();

                    // An empty path from the browser leaves the current pocket path as it was.
                    if (browserPocket.txtPocketPath.Text.Length > 0)
                    {
                        // As in Accept, GetDirectoryName drops the last part of the chosen path
                        // and the double backslash from a root folder is collapsed, e.g.
                        // "\Storage\file.txt" with mask "*.mp3" gives "\Storage\*.mp3".
                        txtPocketPath.Text = Path.GetDirectoryName(browserPocket.txtPocketPath.Text) + "\\" + txt_SyncMask.Text.Trim();
                        txtPocketPath.Text = txtPocketPath.Text.Replace("\\\\", "\\");
                    }
                    browserPocket.Dispose();
                }
            }
            catch (Exception ex)
            {
                Utilities.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// The dialog result is not read; SelectedPath keeps its earlier value after Cancel, so
        /// cancelling after a previous pick writes that earlier path again.
        /// </summary>
        private void btnBrowsePC_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.ShowNewFolderButton = true;
            folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            folderBrowserDialog.ShowDialog();
            if (folderBrowserDialog.SelectedPath != "") txtDesktopPath.Text = folderBrowserDialog.SelectedPath;
        }

        #endregion

        /// <summary>
        /// Builds a default name from the last part of the desktop path and the folder holding the
        /// pocket mask, e.g. "C:\Data\Music" and "\My Documents\Songs\*.mp3" give "Music-Songs";
        /// backslashes and colons are then removed.
        /// </summary>
        private void setTaskName()
        {
           try
           {
               string sTaskName = Path.GetFileName(txtDesktopPath.Text) + "-" + Path.GetFileName(Path.GetDirectoryName(txtPocketPath.Text));
               sTaskName = sTaskName.Replace(@"\", "").Replace(":", "");
               txtTaskName.Text = sTaskName;
           }
           catch (ArgumentException)
           {
               // A path with a character that paths may not hold, such as a quote, gives no
               // name, and the one already there stays.
           }
        }

        /// <summary>
        /// On the folders tab, Next is enabled only while both paths hold text, and each change
        /// with both present rewrites the task name; on other tabs only the name is updated.
        /// </summary>
        private void txtDesktopPath_TextChanged(object sender, EventArgs e)
        {
            if (txtPocketPath.Text.Trim().Length > 0 && txtDesktopPath.Text.Trim().Length > 0)
            {
                if (tabControl1.SelectedIndex == 1) btnNext.Enabled = true;
                setTaskName();
            }
            else
            {
                if (tabControl1.SelectedIndex == 1) btnNext.Enabled = false;
            }
        }

        /// <summary>
        /// txtPocketPath is read-only, so this runs only when btnBrowsePDA_Click or the Load
        /// handler sets its text.
        /// </summary>
        private void txtPocketPath_TextChanged(object sender, EventArgs e)
        {
            if (txtPocketPath.Text.Trim().Length > 0 && txtDesktopPath.Text.Trim().Length > 0)
            {
                if (tabControl1.SelectedIndex == 1) btnNext.Enabled = true;
                setTaskName();
            }
            else
            {
                if (tabControl1.SelectedIndex == 1) btnNext.Enabled = false;
            }
        }   
        

        /// <summary>
        /// Opens Explorer at the desktop path; a failure to start it is shown through the shared
        /// exception message.
        /// </summary>
        private void imgPC_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtDesktopPath.Text != "") System.Diagnostics.Process.Start("explorer.exe", txtDesktopPath.Text);
            }
            catch (Exception ex)
            {
                Utilities.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// This handler and the one below each set the other radio to the opposite state; setting a
        /// Checked value that is already in place raises no event, so the pair settles after one
        /// round. Choosing all files disables the mask box and resets it to "*.*".
        /// </summary>
        private void rB_SyncAllFiles_CheckedChanged(object sender, EventArgs e)
        {
            rB_SyncOnlyNextMask.Checked = !rB_SyncAllFiles.Checked;
            if (rB_SyncOnlyNextMask.Checked)
            {
                txt_SyncMask.Enabled = true;
            }
            else
            {
                txt_SyncMask.Enabled = false;
                txt_SyncMask.Text = "*.*";
            }
        }

        private void rB_SyncOnlyNextMask_CheckedChanged(object sender, EventArgs e)
        {
            rB_SyncAllFiles.Checked = !rB_SyncOnlyNextMask.Checked;
            if (rB_SyncOnlyNextMask.Checked)
            {
                txt_SyncMask.Enabled = true;
            }
            else
            {
                txt_SyncMask.Enabled = false;
                txt_SyncMask.Text = "*.*";
            }
        }

        /// <summary>
        /// Removes every character that is invalid in a file name except the wildcards '*' and '?',
        /// which are themselves in that set but are needed in a mask; e.g. "a|b*.txt" becomes
        /// "ab*.txt". Commas and spaces are kept, so lists such as "*.mp3, *.wma" stay intact.
        /// </summary>
        private void txt_SyncMask_TextChanged(object sender, EventArgs e)
        {
            string sNewMask = txt_SyncMask.Text;
            foreach (char cBadChar in Path.GetInvalidFileNameChars())
            {
                if (cBadChar != '*' && cBadChar != '?') sNewMask = sNewMask.Replace(cBadChar.ToString(), "");
            }
            txt_SyncMask.Text = sNewMask;
        }

        /// <summary>
        /// On the first tab there is no case, so nothing happens; the button is disabled there
        /// anyway.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            switch(tabControl1.SelectedIndex)
            {
                case 1: tabControl1.SelectedTab = tabPage1; break;
                case 2: tabControl1.SelectedTab = tabPage2; break;
                case 3: tabControl1.SelectedTab = tabPage3; break;
            }
        }

        /// <summary>
        /// On the last tab the button reads Finish and runs Accept instead of moving on.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0: tabControl1.SelectedTab = tabPage2; break;
                case 1: tabControl1.SelectedTab = tabPage3; break;
                case 2: tabControl1.SelectedTab = tabPage4; break;
                case 3: Accept(); break;
            }
        }

        private void btnPCFoldes_Click(object sender, EventArgs e)
        {
            
        }

        private void picFullSync_Click(object sender, EventArgs e)
        {
            rb_fullSync.Select();
        }

        private void picP2D_Click(object sender, EventArgs e)
        {
            rb_P2D.Select();
        }

        private void picD2P_Click(object sender, EventArgs e)
        {
            rb_D2P.Select();
        }

        /// <summary>
        /// The first click of a double-click selects the matching direction, so a double-click
        /// picks a direction and moves to the folders step in one gesture.
        /// </summary>
        private void picFullSync_DoubleClick(object sender, EventArgs e)
        {
            btnNext_Click(sender, e);
        }

        private void picP2D_DoubleClick(object sender, EventArgs e)
        {
            btnNext_Click(sender, e);
        }

        private void picD2P_DoubleClick(object sender, EventArgs e)
        {
            btnNext_Click(sender, e);
        }

        /// <summary>
        /// Runs on every way of closing, whether Cancel, Accept or the window's close box, so the
        /// flag set in Load is always cleared.
        /// </summary>
        private void frmAddFolders_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmMain.DialogOpen = false;
        }

        /// <summary>
        /// frmSchedule receives the same row, and after OK the label is read back from that row's
        /// ScheduleName column; on any other result the label keeps its text.
        /// </summary>
        private void buttonScheduleOption_Click(object sender, EventArgs e)
        {
            frmSchedule formSchedule = new frmSchedule(rowTask);
            DialogResult scheduleResult = formSchedule.ShowDialog();

            if (scheduleResult == DialogResult.OK)
            {
                labelScheduleName.Text = rowTask["ScheduleName"].ToString();
            }
            formSchedule.Dispose();
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
        }

        /// <summary>
        /// Entering the folders tab enables Next unconditionally; the two path TextChanged handlers
        /// only disable it again when a path changes while that tab is shown.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    btnPrev.Enabled = false;
                    btnNext.Enabled = true;
                    btnNext.Text = Properties.Settings.Default.frmAddFolders_btnNext;
                    break;
                case 1:
                    btnPrev.Enabled = true;
                    btnNext.Enabled = true;
                    btnNext.Text = Properties.Settings.Default.frmAddFolders_btnNext;
                    break;
                case 2:
                    btnPrev.Enabled = true;
                    btnNext.Enabled = true;
                    btnNext.Text = Properties.Settings.Default.frmAddFolders_btnNext;
                    break;
                // On the last tab Next becomes Finish and stays disabled until both paths and the
                // task name hold non-blank text.
                case 3:
                    btnPrev.Enabled = true;
                    btnNext.Text = Properties.Settings.Default.frmAddFolders_btnFinish;
                    //If path's and task's name are not empty enable Button Next
                    if ((txtDesktopPath.Text.Trim().Length > 0) && (txtPocketPath.Text.Trim().Length > 0) && (txtTaskName.Text.Trim().Length > 0))
                    {
                        btnNext.Enabled = true;
                    }
                    else
                    {
                        btnNext.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs on whichever tab is shown, including when setTaskName fills the name from the
        /// folders tab, and applies the same three-field rule as the last tab.
        /// </summary>
        private void txtTaskName_TextChanged(object sender, EventArgs e)
        {
            //If path's and task's name are not empty enable Button Next
            if ((txtDesktopPath.Text.Trim().Length > 0) && (txtPocketPath.Text.Trim().Length > 0) && (txtTaskName.Text.Trim().Length > 0))
            {
                btnNext.Enabled = true;
            }
            else
            {
                btnNext.Enabled = false;
            }
        }
    }
}
