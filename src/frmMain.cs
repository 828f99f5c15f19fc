/*
 * Connects the task list to the device and starts automatic runs. The constructor creates the RAPI
 * link, sets up the profile and the folder monitor, and fills the list. timerDevice_Tick polls the
 * device. When the device appears, it loads the profile and runs the on-connect tasks; when the
 * device goes, it cancels work and stops the watchers. After that it runs the tasks due from the
 * watchers and from schedules. Each list item's Tag is a row of the shared Processing.tableTasks,
 * so the dialogs and checkboxes edit that table directly. SaveAndReload then writes the profile
 * and rebuilds the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using OpenNETCF.Desktop.Communication;
using EASYnc_Lite.Properties;

namespace EASYnc_Lite
{
    /// <summary>
    /// The main window: the device connection, the active profile's tasks, and the buttons that
    /// reach every dialog. Its timer starts the automatic runs.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Static device link, replaced by every new frmMain; the timer reads DevicePresent and
        /// GetDeviceName from it.
        /// </summary>
        public static RAPI m_rapi;

        /// <summary>
        /// The same flag as Processing.DialogOpen.
        /// </summary>
        public static bool DialogOpen
        {
            get { return Processing.DialogOpen; }
            set { Processing.DialogOpen = value; }
        }

        private FileSystemMonitor monitor;
        /// <summary>
        /// The device state the timer last acted on; comparing it with m_rapi.DevicePresent turns
        /// the polled state into single connect and disconnect events.
        /// </summary>
        private bool devicePresent = false;

        public frmMain()
        {
            InitializeComponent();
            m_rapi = new RAPI();
            Utilities.trayIcon = notifyIcon;
            // The log window is shared through Utilities; this handler keeps it alive when the
            // user closes it, so its entries are not lost.
            Utilities.protocol.FormClosing += new FormClosingEventHandler(protocol_FormClosing);
            lblDevice.Text = Settings.Default.frmMain_lblNoDevice;
            Profiles.InitProfile();
            // Must be created before LoadTasksFromProfile, which calls monitor.LoadWatchers and
            // would fail on a null monitor.
            monitor = new FileSystemMonitor(this);
            LoadTasksFromProfile();
        }

        /// <summary>
        /// Fills the task list from Processing.tableTasks and reloads the folder watchers.
        /// </summary>
        public void LoadTasksFromProfile()
        {
            listViewTasks.Items.Clear();
            foreach (DataRow row in Processing.tableTasks.Select())
            {
                ListViewItem item = new ListViewItem(new string[] {
                    row["Name"].ToString(),
                    row["DesktopPath"].ToString(),
                    row["PocketPath"].ToString(),
                    Processing.GetSyncMethodName(Convert.ToInt32(row["SyncMethod"])),
                    row["ScheduleName"].ToString(),
                    row["Status"].ToString() });
                // The Tag is the table's DataRow itself, so SelectedTask and
                // listViewTasks_ItemChecked change the row in Processing.tableTasks directly.
                item.Tag = row;
                item.Checked = Convert.ToBoolean(row["ToDo"]);
                listViewTasks.Items.Add(item);
            }
            // Watchers are rebuilt on every reload, so they follow the tasks now in the table,
            // including ones just added or edited.
            monitor.LoadWatchers();
        }

        /// <summary>
        /// Returns null when nothing is selected; with several items selected, only the first
        /// counts.
        /// </summary>
        private DataRow SelectedTask()
        {
            if (listViewTasks.SelectedItems.Count == 0) return null;
            return (DataRow)listViewTasks.SelectedItems[0].Tag;
        }

        /// <summary>
        /// Writes the profile first, so what the rebuilt list shows has also been saved.
        /// </summary>
        private void SaveAndReload()
        {
            Profiles.SaveProfile();
            LoadTasksFromProfile();
        }

        internal void timerDevice_Tick(object sender, EventArgs e)
        {
            // A device that connects while a dialog is open is taken up when the dialog closes.
            if (m_rapi.DevicePresent && !devicePresent && !DialogOpen)
            {
                devicePresent = true;
                lblDevice.Text = Settings.Default.frmMain_lblDevice.Replace("%1", m_rapi.GetDeviceName());
                // The profile is loaded before the query below, so the on-connect tasks come from
                // the profile that LoadProfile picks for this device.
                Profiles.LoadProfile();
                // LaunchCondition 1 marks the tasks that run as soon as the device connects; each
                // one runs by its own ID.
                foreach (DataRow row in Processing.tableTasks.Select("LaunchCondition = 1"))
                    Processing.SynchronizeAllFolders(row["ID"].ToString());
                LoadTasksFromProfile();
            }
            else if (!m_rapi.DevicePresent && devicePresent)
            {
                devicePresent = false;
                // Both flags are raised, so a comparison or copy still in progress stops once the
                // device is gone.
                Processing.flagCompareCanceled = true;
                Processing.flagSyncCanceled = true;
                monitor.StopWatchers();
                lblDevice.Text = Settings.Default.frmMain_lblNoDevice;
            }

            // A schedule row skipped here, because a dialog is open or a run is in progress, keeps
            // its past time and is picked up on a later tick.
            if (devicePresent && !DialogOpen && !Processing.isRunning)
            {
                bool ran = false;
                foreach (string taskId in Processing.TakeDueTasks(DateTime.Now))
                {
                    Processing.SynchronizeAllFolders(taskId);
                    ran = true;
                }
                foreach (DataRow row in Processing.tableTasks.Select("ScheduleEnabled = true"))
                {
                    // A schedule is due once its next time has passed: at 10:00, a row set to
                    // 09:59 runs and a row set to 10:01 waits.
                    if ((DateTime)row["ScheduleNextDateTimeExecute"] > DateTime.Now) continue;
                    Processing.SynchronizeAllFolders(row["ID"].ToString());
                    // The Schedule is rebuilt from the row, marked as executed and written back
                    // into the same row; this is what moves ScheduleNextDateTimeExecute forward,
                    // so the task does not run again on the next tick.
                    Schedule schedule = new Schedule(row);
                    schedule.SetLastDateExecute();
                    schedule.StoreObject(row);
                    ran = true;
                }
                // Saves only when something ran, so idle ticks do not rewrite the profile.
                if (ran) SaveAndReload();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new row stays detached from the table while the wizard edits it, and is dropped
            // unless the wizard reports a change and a non-empty name.
            DataRow row = Processing.tableTasks.NewRow();
            frmAddFolders form = new frmAddFolders(row);
            form.ShowDialog();
            if (form.isChanged && row["Name"].ToString().Length > 0)
                Processing.tableTasks.Rows.Add(row);
            SaveAndReload();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataRow row = SelectedTask();
            if (row == null) return;
            // The wizard edits the selected row in place, so nothing needs adding afterwards.
            new frmAddFolders(row).ShowDialog();
            SaveAndReload();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            DataRow row = SelectedTask();
            if (row == null) return;
            new frmPreview().Preview(ref row, listViewTasks.SelectedIndices[0]);
            LoadTasksFromProfile();
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            // Passes an empty ID, where the timer passes the ID of one task.
            Processing.SynchronizeAllFolders("");
            LoadTasksFromProfile();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Raises the same two flags as a disconnect.
            Processing.flagCompareCanceled = true;
            Processing.flagSyncCanceled = true;
        }

        private void btnProfiles_Click(object sender, EventArgs e)
        {
            frmProfiles form = new frmProfiles();
            // The dialog gets the shared profiles table by reference and this window, so it can
            // change both.
            form.SetTable(ref Profiles.tableProfiles);
            form.ProfilesObject = Profiles.ProfilesObject;
            form.mainWindow = this;
            form.ShowDialog();
            SaveAndReload();
        }

        internal void btnLog_Click(object sender, EventArgs e)
        {
            // With a task selected, the log shows that task's entries.
            DataRow row = SelectedTask();
            Utilities.protocol.ContextFilter = (row == null) ? "" : row["ID"].ToString();
            Utilities.protocol.setFilter();
            Utilities.protocol.Show();
            Utilities.protocol.Activate();
        }

        private void btnCheckUpdate_Click(object sender, EventArgs e)
        {
            AppCheckUpdate.CheckUpdate();
        }

        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            // Clicking a balloon opens the update page only when the last popup shown was the
            // update message.
            if (Utilities.trayPopupId == Utilities.TrayPopupId.CheckUpdateMessage)
                AppCheckUpdate.NavigateToUpdatePage();
        }

        private void listViewTasks_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Tag != null)
                ((DataRow)e.Item.Tag)["ToDo"] = e.Item.Checked;
        }

        private void protocol_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The log window is hidden, not closed, so its entries are kept.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Utilities.protocol.Hide();
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Profiles.SaveProfile();
        }
    }
}
