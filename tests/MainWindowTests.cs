/*
 * Drives frmMain through its timer and buttons. Each test ticks the timer once, so the connect
 * handling runs and a profile is loaded, before it adds tasks. It then checks whether desktop
 * files reached the device folder or how the task and profile tables changed. The dialogs a button
 * opens are handed by PressWithDialog to the given action, which fills them in and closes them.
 * The wizard is finished by clicking Next four times.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EASYnc_Lite;
using Xunit;

namespace EASYnc_Lite.Tests
{
    public class MainWindowTests : SyncTestBase
    {
        [Fact]
        public void ConnectLoadsTheDeviceProfileAndRunsItsOnConnectTask()
        {
            Profiles stored = new Profiles();
            // Written to the user profile file before frmMain exists, so the first tick's
            // LoadProfile reads it and runs its on-connect task.
            DataRow task = AddTask(stored.GetProfile("Device"), "3", "\\*.*");
            task["LaunchCondition"] = 1;
            Directory.CreateDirectory(Path.GetDirectoryName(Profiles.tableProfiles_XMLFileUser));
            stored.WriteProfiles(Profiles.tableProfiles_XMLFileUser);
            Write(Path.Combine(desktop, "a.txt"), "a", DateTime.Now);

            using (frmMain main = new frmMain())
            {
                main.timerDevice_Tick(null, EventArgs.Empty);

                Assert.Equal("LinkedFolders_Device", Processing.tableTasks.TableName);
                Assert.True(File.Exists(Path.Combine(device, "a.txt")));
            }
        }

        [Fact]
        public void DueScheduleRunsAndMovesOn()
        {
            using (frmMain main = new frmMain())
            {
                // The first tick handles the connect; the second one below can only take the
                // due-task path.
                main.timerDevice_Tick(null, EventArgs.Empty);
                DataRow task = AddTask(Processing.tableTasks, "3", "\\*.*");
                // The timer builds a Schedule from the row, so a stored Schedule is put there
                // first.
                new Schedule().StoreObject(task);
                task["ScheduleEnabled"] = true;
                // A minute in the past makes the schedule due on the next tick.
                task["ScheduleNextDateTimeExecute"] = DateTime.Now.AddMinutes(-1);
                Write(Path.Combine(desktop, "a.txt"), "a", DateTime.Now);

                main.timerDevice_Tick(null, EventArgs.Empty);

                Assert.True(File.Exists(Path.Combine(device, "a.txt")));
                // The run also moved the next time past now, so the task will not run again at
                // once.
                Assert.True((DateTime)task["ScheduleNextDateTimeExecute"] > DateTime.Now);
            }
        }

        [Fact]
        public void FileWrittenIntoAWatchedFolderLeadsToARun()
        {
            using (frmMain main = new frmMain())
            {
                main.timerDevice_Tick(null, EventArgs.Empty);
                DataRow task = AddTask(Processing.tableTasks, "3", "\\*.*");
                task["LaunchCondition"] = 2;
                // Reloading rebuilds the watchers, so the new task's desktop folder is watched.
                main.LoadTasksFromProfile();

                Write(Path.Combine(desktop, "a.txt"), "a", DateTime.Now);
                // Waits up to 40 ticks, 500 ms apart (about 20 s); the run starts from a tick, not
                // from the watcher event itself.
                for (int i = 0; i < 40 && !File.Exists(Path.Combine(device, "a.txt")); i++)
                {
                    Thread.Sleep(500);
                    main.timerDevice_Tick(null, EventArgs.Empty);
                }

                Assert.True(File.Exists(Path.Combine(device, "a.txt")));
            }
        }

        [Fact]
        public void LogWindowShowsTheSelectedTasksEntriesAndKeepsThemWhenClosed()
        {
            using (frmMain main = new frmMain())
            {
                main.timerDevice_Tick(null, EventArgs.Empty);
                DataRow task = AddTask(Processing.tableTasks, "3", "\\*.*");
                // A known ID, so the log entries of this run can be told apart from the entry
                // added below.
                task["ID"] = 4711;
                main.LoadTasksFromProfile();
                Write(Path.Combine(desktop, "a.txt"), "a", DateTime.Now);
                Processing.SynchronizeAllFolders("4711");
                Log.AddToProtocol(2, "not the task's");

                main.Show();
                main.listViewTasks.Items[0].Selected = true;
                main.btnLog_Click(null, EventArgs.Empty);
                // Closing by code counts as the user closing it, so the window is only hidden and
                // must not be disposed.
                Utilities.protocol.Close();

                DataGridView grid = Control<DataGridView>(Utilities.protocol, "protocolGridView");
                Assert.False(Utilities.protocol.IsDisposed);
                // Column 2 holds the message; the run logged the copy as ">> " followed by a path
                // ending in a.txt.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), row => row.Cells[2].Value.ToString().StartsWith(">> ") && row.Cells[2].Value.ToString().EndsWith("a.txt"));
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), row => row.Cells[2].Value.ToString() == "not the task's");
            }
        }

        private static void Finish(frmAddFolders wizard)
        {
            Button next = Control<Button>(wizard, "btnNext");
            for (int page = 0; page < 4; page++)
                next.PerformClick();
        }

        [Fact]
        public void AddTaskWizardAddsTheTaskAndNoneForAMissingPcFolder()
        {
            using (frmMain main = new frmMain())
            {
                main.timerDevice_Tick(null, EventArgs.Empty);
                main.Show();
                Button add = Control<Button>(main, "btnAdd");
                string pcFolder = desktop;
                Action<frmAddFolders> fill = wizard =>
                {
                    Control<ComboBox>(wizard, "txtDesktopPath").Text = pcFolder;
                    Control<TextBox>(wizard, "txtPocketPath").Text = "\\Music\\*.*";
                    Control<RadioButton>(wizard, "rb_D2P").Checked = true;
                    Control<CheckBox>(wizard, "cb_DeleteCopied").Checked = true;
                    Control<RadioButton>(wizard, "rB_SyncOnlyNextMask").Checked = true;
                    Control<ComboBox>(wizard, "txt_SyncMask").Text = "*.mp3";
                    Control<TextBox>(wizard, "txtTaskName").Text = "Songs";
                    Finish(wizard);
                };

                // Adds a task with a mask, copying desktop to device and deleting what it copied.
                PressWithDialog(add, fill);

                DataRow task = Processing.tableTasks.Rows.Cast<DataRow>().Single();
                Assert.Equal(desktop, task["DesktopPath"]);
                // The task's device path ends with the mask in place of *.*, giving \Music\*.mp3.
                Assert.Equal("\\Music\\*.mp3", Utilities.CheckPath(task["PocketPath"].ToString()));
                Assert.Equal("32", task["SyncMethod"]);
                Assert.Equal("*.mp3", task["SyncMask"]);
                Assert.Equal("Songs", task["Name"]);
                Assert.Equal("Songs", main.listViewTasks.Items[0].Text);

                pcFolder = Path.Combine(root, "missing");
                // Same entries, but the PC folder does not exist, so no second row may be added.
                PressWithDialog(add, fill);

                Assert.Single(Processing.tableTasks.Rows);
            }
        }

        [Fact]
        public void EditTaskShowsTheRowsModeAndLaunchAndWritesTheChangeBack()
        {
            using (frmMain main = new frmMain())
            {
                main.timerDevice_Tick(null, EventArgs.Empty);
                DataRow task = AddTask(Processing.tableTasks, "3", "\\*.*");
                task["LaunchCondition"] = 1;
                main.LoadTasksFromProfile();
                main.Show();
                main.listViewTasks.Items[0].Selected = true;
                bool[] shown = null;

                PressWithDialog<frmAddFolders>(Control<Button>(main, "btnEdit"), wizard =>
                {
                    // Read before anything changes, so the wizard must show the row's current
                    // mode, delete option and launch condition.
                    shown = new[] { Control<RadioButton>(wizard, "rb_D2P").Checked, Control<CheckBox>(wizard, "cb_DeleteCopied").Checked, Control<RadioButton>(wizard, "radioButtonOnConnect").Checked };
                    Control<RadioButton>(wizard, "rb_P2D").Checked = true;
                    Control<RadioButton>(wizard, "radioButtonOnLine").Checked = true;
                    Finish(wizard);
                });

                Assert.Equal(new[] { true, false, true }, shown);
                // Edit changes the same DataRow; no row is added or replaced.
                Assert.Same(task, Processing.tableTasks.Rows.Cast<DataRow>().Single());
                Assert.Equal("2", task["SyncMethod"]);
                // LaunchCondition is stored as a long, hence 2L.
                Assert.Equal(2L, task["LaunchCondition"]);
            }
        }

        [Fact]
        public void ProfilesDialogActivatesRenamesAndDeletesProfiles()
        {
            using (frmMain main = new frmMain())
            {
                main.timerDevice_Tick(null, EventArgs.Empty);
                AddTask(Profiles.ProfilesObject.GetProfile("Home"), "1", "\\Home\\*.*");
                AddTask(Profiles.ProfilesObject.GetProfile("Work"), "3", "\\Work\\*.*");
                main.Show();

                PressWithDialog<frmProfiles>(Control<Button>(main, "btnProfiles"), dialog =>
                {
                    DataGridView grid = Control<DataGridView>(dialog, "dataGridViewProfiles");
                    Func<string, DataGridViewCell> cellOf = name => grid.Rows.Cast<DataGridViewRow>().Single(row => row.Cells["ColumnName"].Value.ToString() == name).Cells["ColumnName"];

                    grid.CurrentCell = cellOf("Work");
                    Control<Button>(dialog, "btnActivate").PerformClick();
                    // Activating Work puts its task into tableTasks and the main list at once,
                    // while the dialog is still open.
                    Assert.Equal("\\Work\\*.*", Processing.tableTasks.Rows[0]["PocketPath"]);
                    Assert.Equal("task", main.listViewTasks.Items[0].Text);

                    grid.CurrentCell = cellOf("Home");
                    Control<Button>(dialog, "btnRename").PerformClick();
                    grid.EditingControl.Text = "Office";
                    // Ending the edit renames Home to Office, and its task table moves with it.
                    grid.EndEdit();

                    grid.CurrentCell = cellOf("Work");
                    // Deleting asks for confirmation; OK removes Work and its table.
                    PressWithDialog<Form>(Control<Button>(dialog, "btnDelete"), box => box.DialogResult = DialogResult.OK);
                });

                Assert.Empty(Profiles.tableProfiles.Select("Name='Home' OR Name='Work'"));
                Assert.Single(Profiles.tableProfiles.Select("Name='Office'"));
                Assert.Null(Profiles.ProfilesObject.DataSetProfiles.Tables["LinkedFolders_Home"]);
                Assert.Null(Profiles.ProfilesObject.DataSetProfiles.Tables["LinkedFolders_Work"]);
                Assert.Equal("\\Home\\*.*", Profiles.ProfilesObject.DataSetProfiles.Tables["LinkedFolders_Office"].Rows[0]["PocketPath"]);
            }
        }

        [Fact]
        public void ProfilesDialogRenamesTheLiveProfilesAfterAnExportAndAnImport()
        {
            using (frmMain main = new frmMain())
            {
                main.timerDevice_Tick(null, EventArgs.Empty);
                AddTask(Profiles.ProfilesObject.GetProfile("Home"), "1", "\\Home\\*.*");
                string backup = Path.Combine(root, "backup_easync.prf");
                Profiles.ProfilesObject.WriteProfiles(backup);
                main.Show();
                Button profiles = Control<Button>(main, "btnProfiles");
                Action<frmProfiles, string, string> rename = (dialog, from, to) =>
                {
                    DataGridView grid = Control<DataGridView>(dialog, "dataGridViewProfiles");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row => row.Cells["ColumnName"].Value.ToString() == from).Cells["ColumnName"];
                    Control<Button>(dialog, "btnRename").PerformClick();
                    grid.EditingControl.Text = to;
                    grid.EndEdit();
                };

                PressWithDialog<frmProfiles>(profiles, dialog =>
                {
                    Control<SaveFileDialog>(dialog, "saveFileDialogProfiles").FileName = Path.Combine(root, "exported.prf");
                    // Exports to exported.prf; the box that follows is closed with its accept
                    // button.
                    PressWithDialog<Form>(Control<Button>(dialog, "buttonBackup"), box => box.AcceptButton.PerformClick());
                });
                PressWithDialog<frmProfiles>(profiles, dialog =>
                {
                    rename(dialog, "Home", "Office");
                    // The import is cancelled at once, so the rename to Office must stand.
                    PressWithDialog<Form>(Control<Button>(dialog, "buttonRestore"), box => box.CancelButton.PerformClick());
                });

                Assert.Single(Profiles.ProfilesObject.GetProfileList().Select("Name='Office'"));
                Assert.Equal("\\Home\\*.*", Profiles.ProfilesObject.DataSetProfiles.Tables["LinkedFolders_Office"].Rows[0]["PocketPath"]);

                PressWithDialog<frmProfiles>(profiles, dialog =>
                {
                    rename(dialog, "Office", "Work");
                    // The renamed profile's table exists under its new name at once.
                    Assert.NotNull(Profiles.ProfilesObject.DataSetProfiles.Tables["LinkedFolders_Work"]);
                    Control<OpenFileDialog>(dialog, "openFileDialogProfiles").FileName = backup;
                    // The file dialog, then the question whether to import.
                    PressWithDialog<Form>(Control<Button>(dialog, "buttonRestore"), box => box.AcceptButton.PerformClick());
                    // The import brought Home back from the backup, and it can be renamed like any
                    // other profile.
                    rename(dialog, "Home", "Garden");
                });

                Assert.Single(Profiles.ProfilesObject.GetProfileList().Select("Name='Garden'"));
                // The imported task moved with the renamed profile into LinkedFolders_Garden.
                Assert.Equal("\\Home\\*.*", Profiles.ProfilesObject.DataSetProfiles.Tables["LinkedFolders_Garden"].Rows[0]["PocketPath"]);
            }
        }
    }
}
