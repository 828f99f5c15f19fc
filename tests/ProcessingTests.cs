/*
 * Drives Processing end to end against real folders: each test writes files with fixed timestamps
 * into the desktop and device folders from SyncTestBase, adds a task row to Processing.tableTasks
 * with a type code and a device path pattern, runs SynchronizeAllFolders by the row's ID, and then
 * checks file contents, write times and the task's counters. The assertions tie the type codes to
 * behaviours: "3" copies to the device, "2" copies to the PC, "32" moves to the device and "1"
 * synchronizes both ways. Processing's tables and flags are static, so the compare test removes
 * its handler in a finally block to keep it from affecting the others.
 */
using System;
using System.Data;
using System.IO;
using EASYnc_Lite;
using EASYnc_Lite.Properties;
using Xunit;

namespace EASYnc_Lite.Tests
{
    public class ProcessingTests : SyncTestBase
    {
        /// <summary>
        /// The two times are exactly one day apart, so whichever side holds newer wins a timestamp
        /// comparison; older is also checked back as a copied file's write time.
        /// </summary>
        private readonly DateTime older = new DateTime(2024, 3, 1, 10, 0, 0);
        private readonly DateTime newer = new DateTime(2024, 3, 2, 10, 0, 0);

        [Fact]
        public void CopyToDeviceCopiesNewFilesAndSubfolders()
        {
            // The task's device path points into Docs, so that folder is created before the run.
            Directory.CreateDirectory(Path.Combine(device, "Docs"));
            Write(Path.Combine(desktop, "a.txt"), "a", older);
            Write(Path.Combine(desktop, "sub", "b.txt"), "bb", older);
            DataRow task = AddTask(Processing.tableTasks, "3", "\\Docs\\*.*");

            Processing.SynchronizeAllFolders(task["ID"].ToString());

            Assert.Equal("a", File.ReadAllText(Path.Combine(device, "Docs", "a.txt")));
            Assert.Equal(older, File.GetLastWriteTime(Path.Combine(device, "Docs", "sub", "b.txt")));
            // The file in sub counts as well. The literal is long because the column holds a boxed
            // Int64, and Assert.Equal on objects would not match a boxed int.
            Assert.Equal(2L, task["Files"]);
            Assert.True(File.Exists(Path.Combine(desktop, "a.txt")));
        }

        [Fact]
        public void CopyToPcCopiesNewerDeviceFiles()
        {
            Write(Path.Combine(desktop, "same.txt"), "old", older);
            // With the same name on both sides and the device copy newer, the device text must
            // replace the PC's.
            Write(Path.Combine(device, "same.txt"), "new", newer);
            Write(Path.Combine(device, "only.txt"), "x", older);
            DataRow task = AddTask(Processing.tableTasks, "2", "\\*.*");

            Processing.SynchronizeAllFolders(task["ID"].ToString());

            Assert.Equal("new", File.ReadAllText(Path.Combine(desktop, "same.txt")));
            Assert.Equal("x", File.ReadAllText(Path.Combine(desktop, "only.txt")));
            // Copying toward the PC leaves the device file in place.
            Assert.True(File.Exists(Path.Combine(device, "only.txt")));

            // A copy that fails, here from a device folder of the file's name, keeps the PC's file.
            Directory.CreateDirectory(Path.Combine(device, "kept.txt"));
            Write(Path.Combine(desktop, "kept.txt"), "mine", older);
            // Passing the newer time still gives false, because the device path is a directory and
            // not a file.
            Assert.False(FileSystem.CopyFileFromCE(Path.Combine(desktop, "kept.txt"), "\\kept.txt", newer.ToString()));
            Assert.Equal("mine", File.ReadAllText(Path.Combine(desktop, "kept.txt")));
        }

        [Fact]
        public void MoveToDeviceDeletesTheSource()
        {
            Write(Path.Combine(desktop, "a.txt"), "a", older);
            DataRow task = AddTask(Processing.tableTasks, "32", "\\*.*");

            Processing.SynchronizeAllFolders(task["ID"].ToString());

            Assert.Equal("a", File.ReadAllText(Path.Combine(device, "a.txt")));
            // Type "32" differs from "3" by removing the desktop source after the copy.
            Assert.False(File.Exists(Path.Combine(desktop, "a.txt")));
        }

        [Fact]
        public void SynchronizeCopiesBothWaysAndCarriesADeletionOver()
        {
            Write(Path.Combine(desktop, "pc.txt"), "pc", older);
            Write(Path.Combine(device, "device.txt"), "device", older);
            Write(Path.Combine(desktop, "both.txt"), "pc newer", newer);
            // Here the PC side is newer, so the device copy is overwritten, the reverse of the
            // copy-to-PC case.
            Write(Path.Combine(device, "both.txt"), "device older", older);
            DataRow task = AddTask(Processing.tableTasks, "1", "\\*.*");

            Processing.SynchronizeAllFolders(task["ID"].ToString());

            Assert.True(File.Exists(Path.Combine(device, "pc.txt")));
            Assert.True(File.Exists(Path.Combine(desktop, "device.txt")));
            Assert.Equal("pc newer", File.ReadAllText(Path.Combine(device, "both.txt")));

            // The first run must come before this delete. A file that goes missing on one side
            // after a synchronize counts as deleted and is removed from the other side rather than
            // copied back.
            File.Delete(Path.Combine(device, "pc.txt"));
            Processing.SynchronizeAllFolders(task["ID"].ToString());

            Assert.False(File.Exists(Path.Combine(desktop, "pc.txt")));
            // Files left untouched since the first run stay on both sides.
            Assert.True(File.Exists(Path.Combine(desktop, "device.txt")));
            Assert.True(File.Exists(Path.Combine(device, "device.txt")));
        }

        [Fact]
        public void CompareStoppedByTheFlagReturnsSuccessWithBreak()
        {
            for (int i = 0; i < 5; i++)
                Write(Path.Combine(desktop, i + ".txt"), "x", older);
            DataRow task = AddTask(Processing.tableTasks, "3", "\\*.*");
            // RowChanged fires as each compared file's row is added, so the flag is set after the
            // first of the five files and the compare stops there, leaving one row.
            DataRowChangeEventHandler stop = (sender, e) => Processing.flagCompareCanceled = true;
            Processing.tableComparedFiles.RowChanged += stop;
            try
            {
                Assert.Equal((int)Processing.ReturnCode.Success_with_break, Processing.CompareRootFolders(ref task));
                Assert.Equal(1, Processing.tableComparedFiles.Rows.Count);
            }
            finally
            {
                // The table is static and shared, so the handler is removed even when an assertion
                // fails.
                Processing.tableComparedFiles.RowChanged -= stop;
            }
        }

        [Fact]
        public void MissingDesktopFolderCopiesNothingAndLogsTheError()
        {
            Write(Path.Combine(device, "a.txt"), "a", older);
            DataRow task = AddTask(Processing.tableTasks, "2", "\\*.*");
            string missing = Path.Combine(root, "missing");
            // This points the task's PC side at a folder that was never created.
            task["DesktopPath"] = missing;

            Processing.SynchronizeAllFolders(task["ID"].ToString());

            // The run reports an error instead of creating the folder; the log line is the
            // setting's message followed directly by the path.
            Assert.False(Directory.Exists(missing));
            Assert.Contains(Settings.Default.msg_ErrFolderNotExists + missing, Utilities.protocol.GetLastLogMessages());
        }
    }
}
