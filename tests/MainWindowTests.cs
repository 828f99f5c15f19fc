using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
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
                main.timerDevice_Tick(null, EventArgs.Empty);
                DataRow task = AddTask(Processing.tableTasks, "3", "\\*.*");
                new Schedule().StoreObject(task);
                task["ScheduleEnabled"] = true;
                task["ScheduleNextDateTimeExecute"] = DateTime.Now.AddMinutes(-1);
                Write(Path.Combine(desktop, "a.txt"), "a", DateTime.Now);

                main.timerDevice_Tick(null, EventArgs.Empty);

                Assert.True(File.Exists(Path.Combine(device, "a.txt")));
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
                main.LoadTasksFromProfile();

                Write(Path.Combine(desktop, "a.txt"), "a", DateTime.Now);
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
                task["ID"] = 4711;
                main.LoadTasksFromProfile();
                Write(Path.Combine(desktop, "a.txt"), "a", DateTime.Now);
                Processing.SynchronizeAllFolders("4711");
                Log.AddToProtocol(2, "not the task's");

                main.Show();
                main.listViewTasks.Items[0].Selected = true;
                main.btnLog_Click(null, EventArgs.Empty);
                Utilities.protocol.Close();

                DataGridView grid = (DataGridView)typeof(frmProtocol).GetField("protocolGridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Utilities.protocol);
                Assert.False(Utilities.protocol.IsDisposed);
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), row => row.Cells[2].Value.ToString().StartsWith(">> ") && row.Cells[2].Value.ToString().EndsWith("a.txt"));
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), row => row.Cells[2].Value.ToString() == "not the task's");
            }
        }
    }
}
