/*
 * Compares the folders of each chosen sync task, then carries out the actions it finds.
 * SynchronizeAllFolders selects tasks from tableTasks and runs SynchronizeTask for each one.
 * SynchronizeTask first calls CompareRootFolders, which clears the shared static
 * tableComparedFiles and refills it. CompareFolders walks both folder trees, and AddComparedFile
 * gives each file row an action: ">>" copies to the device, "<<" copies to the desktop, "-x"
 * deletes on the desktop, "x<" deletes on the device, and "" does nothing. SynchronizeTask then
 * carries out the rows. It stores a ComparedStamp of the files present on both sides, and the next
 * comparison reads it to tell a deleted file from a new one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EASYnc_Lite.Properties;

namespace EASYnc_Lite
{
    /// <summary>
    /// The sync engine: compares a task's desktop and device folders into tableComparedFiles and
    /// carries out what the comparison found.
    /// </summary>
    public class Processing
    {
        /// <summary>
        /// CompareRootFolders returns these values cast to int. Success_with_break means a cancel
        /// flag stopped the work part way.
        /// </summary>
        public enum ReturnCode { Success, Success_with_break, Thread_aborted, Exception }

        /// <summary>
        /// The active profile's tasks; Profiles sets it.
        /// </summary>
        public static DataTable tableTasks;
        /// <summary>
        /// There is one table for the whole program, so only one comparison can be in progress.
        /// CompareRootFolders clears it, and SynchronizeTask reads it straight afterwards.
        /// </summary>
        public static DataTable tableComparedFiles = CreateComparedFilesTable();

        /// <summary>
        /// Reset at the start of each comparison and checked before each file and subfolder, so
        /// setting it stops the walk and keeps the rows added so far.
        /// </summary>
        public static bool flagCompareCanceled = false;
        /// <summary>
        /// Reset when a run starts. It is checked before each task and each row, and a row that is
        /// already running still finishes.
        /// </summary>
        public static bool flagSyncCanceled = false;
        /// <summary>
        /// True while a dialog is open; the main window starts no run meanwhile.
        /// </summary>
        public static bool DialogOpen = false;
        /// <summary>
        /// True while SynchronizeAllFolders runs.
        /// </summary>
        public static bool isRunning = false;

        /// <summary>
        /// The rows of the last comparison that have an action, and the bytes they copy.
        /// </summary>
        public static int toSync_Files = 0;
        public static long toSync_Kbytes = 0;

        /// <summary>
        /// Task IDs that the folder watchers marked due, with the time each is due.
        /// </summary>
        private static Dictionary<string, DateTime> dueTasks = new Dictionary<string, DateTime>();
        /// <summary>
        /// Desktop paths that a run itself writes or deletes go on its ignore list, and the list is
        /// cleared when the run ends.
        /// </summary>
        private static FileSystemMonitor monitor = new FileSystemMonitor();

        /// <summary>
        /// Action holds "&gt;&gt;", "&lt;&lt;", "-x", "x&lt;" or "". Folder rows leave both
        /// file-name columns unset (DBNull), and SynchronizeTask relies on that to tell folder rows
        /// from file rows.
        /// </summary>
        private static DataTable CreateComparedFilesTable()
        {
            DataTable table = new DataTable("ComparedFiles");
            table.Columns.Add("DesktopFullPath", typeof(string));
            table.Columns.Add("DesktopFileName", typeof(string));
            table.Columns.Add("DesktopFileSize", typeof(long));
            table.Columns.Add("DesktopLastEdited", typeof(DateTime));
            table.Columns.Add("Action", typeof(string)).DefaultValue = "";
            table.Columns.Add("PocketFullPath", typeof(string));
            table.Columns.Add("PocketFileName", typeof(string));
            table.Columns.Add("PocketFileSize", typeof(long));
            table.Columns.Add("PocketLastEdited", typeof(DateTime));
            table.Columns.Add("Do", typeof(bool)).DefaultValue = false;
            return table;
        }

        /// <summary>
        /// The listing table that FileSystem's Load methods fill; nameColumn is FileName or DirName.
        /// </summary>
        private static DataTable CreateListTable(string nameColumn)
        {
            DataTable table = new DataTable();
            table.Columns.Add(nameColumn, typeof(string));
            table.Columns.Add("FileSize", typeof(long));
            table.Columns.Add("LastEdited", typeof(DateTime));
            return table;
        }

        /// <summary>
        /// A code with no name falls back to its number as text; for example, 5 gives "5".
        /// </summary>
        public static string GetSyncMethodName(int code)
        {
            switch (code)
            {
                case 1: return Settings.Default.txt_SyncMethodName_Sync;
                case 2: return Settings.Default.txt_SyncMethodName_Copy2Desktop;
                case 22: return Settings.Default.txt_SyncMethodName_Move2Desktop;
                case 3: return Settings.Default.txt_SyncMethodName_Copy2Pocket;
                case 32: return Settings.Default.txt_SyncMethodName_Move2Pocket;
                default: return code.ToString();
            }
        }

        /// <summary>
        /// Resets the table and the counters, loads the previous run's stamp and fills
        /// tableComparedFiles. Errors are logged and returned as a code instead of being thrown, so
        /// a failing task does not stop SynchronizeAllFolders from running later tasks.
        /// </summary>
        public static int CompareRootFolders(ref DataRow task)
        {
            try
            {
                flagCompareCanceled = false;
                tableComparedFiles.Clear();
                toSync_Files = 0;
                toSync_Kbytes = 0;
                // The files that were on both sides after the last run.
                ComparedStamp stamp = new ComparedStamp();
                // Reads back what SynchronizeTask saved with StoreObject after the previous run.
                // Without it, every file found on one side only would look new.
                stamp.RestoreObject(task);
                CompareFolders(task, stamp, task["DesktopPath"].ToString(),
                    Utilities.CheckPath(FileSystem.GetDirectory(task["PocketPath"].ToString())));
                // A cancelled comparison is not logged, and the partly filled table is still left
                // in place.
                if (flagCompareCanceled) return (int)ReturnCode.Success_with_break;
                Log.AddToProtocol(2, Settings.Default.msg_Log_Compared.Replace("%1", toSync_Files.ToString()));
                return (int)ReturnCode.Success;
            }
            catch (ThreadAbortException)
            {
                return (int)ReturnCode.Thread_aborted;
            }
            catch (Exception ex)
            {
                Log.AddToProtocol(0, ex.Message);
                return (int)ReturnCode.Exception;
            }
        }

        /// <summary>
        /// Pairs the rows of a desktop and a device listing by name, ignoring case: each value is
        /// { desktop row or null, device row or null }.
        /// </summary>
        private static SortedList Pair(DataTable desktop, DataTable pocket, string nameColumn)
        {
            // Keys are compared without regard to case, so "Notes.TXT" on the desktop and
            // "notes.txt" on the device form one pair, and the pairs come out sorted by name. If
            // two rows on the same side differ only in case, the later one replaces the earlier
            // one.
            SortedList pairs = new SortedList(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in desktop.Rows)
                pairs[row[nameColumn]] = new DataRow[] { row, null };
            foreach (DataRow row in pocket.Rows)
            {
                if (pairs.ContainsKey(row[nameColumn])) ((DataRow[])pairs[row[nameColumn]])[1] = row;
                else pairs[row[nameColumn]] = new DataRow[] { null, row };
            }
            return pairs;
        }

        /// <summary>
        /// Adds rows for the files in one folder pair, one mask at a time. If the task is
        /// recursive, it then adds rows for subfolders found on only one side and calls itself on
        /// every subfolder pair.
        /// </summary>
        private static void CompareFolders(DataRow task, ComparedStamp stamp, string desktopFolder, string pocketFolder)
        {
            int method = Convert.ToInt32(task["SyncMethod"]);
            string masks = task["SyncMask"].ToString().Trim();
            // A file that several masks match is listed once.
            ArrayList listed = new ArrayList();
            // A blank mask means all files. "*.doc, *.txt" splits into "*.doc" and " *.txt", which
            // trimming makes "*.txt", and an empty entry from ",," is skipped.
            foreach (string mask in (masks.Length == 0 ? "*.*" : masks).Split(','))
            {
                if (mask.Trim().Length == 0) continue;
                DataTable desktopFiles = CreateListTable("FileName");
                DataTable pocketFiles = CreateListTable("FileName");
                DataTable subFolders = null;
                FileSystem.LoadDesktopFiles(desktopFolder, mask.Trim(), ref desktopFiles, ref subFolders);
                // The device side is listed from a path pattern of folder plus "\" plus mask,
                // while the desktop side gets the folder and the mask separately.
                FileSystem.LoadPocketFiles(pocketFolder + "\\" + mask.Trim(), mask.Trim(), ref pocketFiles, ref subFolders);
                foreach (DictionaryEntry entry in Pair(desktopFiles, pocketFiles, "FileName"))
                {
                    if (flagCompareCanceled) return;
                    if (listed.Contains(entry.Key.ToString().ToUpper())) continue;
                    listed.Add(entry.Key.ToString().ToUpper());
                    DataRow[] pair = (DataRow[])entry.Value;
                    AddComparedFile(method, stamp, desktopFolder, pocketFolder, mask.Trim(), pair[0], pair[1]);
                    // Lets the window process its pending messages during a long comparison.
                    Application.DoEvents();
                }
            }
            if (flagCompareCanceled || !Convert.ToBoolean(task["Recursive"])) return;

            DataTable desktopFolders = CreateListTable("DirName");
            DataTable pocketFolders = CreateListTable("DirName");
            FileSystem.LoadDesktopFolders(desktopFolder, ref desktopFolders);
            FileSystem.LoadPocketFolders(pocketFolder + "\\", ref pocketFolders);
            foreach (DictionaryEntry entry in Pair(desktopFolders, pocketFolders, "DirName"))
            {
                if (flagCompareCanceled) return;
                DataRow[] pair = (DataRow[])entry.Value;
                string desktopSub = Path.Combine(desktopFolder, entry.Key.ToString());
                string pocketSub = pocketFolder + "\\" + entry.Key;
                // A folder on one side only is made on the other side where the method copies
                // that way; the row has no file name, so the preview does not list it.
                string action = "";
                // Example: under method 2 a folder on the desktop only gets no row. It is still
                // entered below, where its files, found on one side only, also get no action.
                if (pair[1] == null && (method == 1 || method == 3 || method == 32)) action = ">>";
                if (pair[0] == null && (method == 1 || method == 2 || method == 22)) action = "<<";
                if (action.Length > 0)
                {
                    DataRow row = tableComparedFiles.NewRow();
                    row["DesktopFullPath"] = desktopSub;
                    // File rows store folder\mask in this column, and folder rows store folder\
                    // with an empty last part. SynchronizeTask runs both forms through
                    // FileSystem.GetDirectory.
                    row["PocketFullPath"] = pocketSub + "\\";
                    row["Action"] = action;
                    row["Do"] = true;
                    // A folder on one side only has just one listing row, so its time fills both
                    // time columns. CopyDirFromCE receives the device folder's time from
                    // PocketLastEdited.
                    row["DesktopLastEdited"] = (pair[0] ?? pair[1])["LastEdited"];
                    row["PocketLastEdited"] = (pair[1] ?? pair[0])["LastEdited"];
                    tableComparedFiles.Rows.Add(row);
                }
                // The recursion covers every subfolder pair, including folders on one side only,
                // so files inside a new folder also get their own rows.
                CompareFolders(task, stamp, desktopSub, pocketSub);
            }
        }

        /// <summary>
        /// Fills one row from the desktop and device listing rows, either of which may be null, and
        /// chooses its action. It also adds to toSync_Files and toSync_Kbytes.
        /// </summary>
        private static void AddComparedFile(int method, ComparedStamp stamp, string desktopFolder, string pocketFolder, string mask, DataRow desktop, DataRow pocket)
        {
            DataRow row = tableComparedFiles.NewRow();
            row["DesktopFullPath"] = desktopFolder;
            // This stores folder\mask, not the file's path. SynchronizeTask takes the folder back
            // out with FileSystem.GetDirectory.
            row["PocketFullPath"] = pocketFolder + "\\" + mask;
            if (desktop != null)
            {
                row["DesktopFileName"] = desktop["FileName"];
                row["DesktopFileSize"] = desktop["FileSize"];
                row["DesktopLastEdited"] = desktop["LastEdited"];
            }
            if (pocket != null)
            {
                row["PocketFileName"] = pocket["FileName"];
                row["PocketFileSize"] = pocket["FileSize"];
                row["PocketLastEdited"] = pocket["LastEdited"];
            }
            // Only the one-way methods set these flags; method 1 is handled by its own branches.
            bool toPocket = method == 3 || method == 32;
            bool toDesktop = method == 2 || method == 22;
            string action = "";
            if (desktop != null && pocket != null)
            {
                // The same file has the same size and the same last-write time to the second.
                bool same = Convert.ToInt64(desktop["FileSize"]) == Convert.ToInt64(pocket["FileSize"]) &&
                    ((DateTime)desktop["LastEdited"]).Ticks / TimeSpan.TicksPerSecond == ((DateTime)pocket["LastEdited"]).Ticks / TimeSpan.TicksPerSecond;
                // Integer division drops fractions of a second, so 10:00:00.9 and 10:00:00.1 count
                // as equal, but 10:00:00.9 and 10:00:01.0 do not. Under method 1 the newer side
                // wins. If the sizes differ but the times are equal, ">" is false, so the result
                // is "<<". The one-way methods overwrite in their own direction whichever side is
                // newer.
                if (same) action = "";
                else if (method == 1) action = (DateTime)desktop["LastEdited"] > (DateTime)pocket["LastEdited"] ? ">>" : "<<";
                else if (toPocket) action = ">>";
                else if (toDesktop) action = "<<";
            }
            else
            {
                // In a synchronization, a file on one side only that was on both sides after the
                // last run has been deleted on the other side since, so it is deleted here too.
                bool known = stamp.GetFileStamp(pocketFolder, desktopFolder, (desktop ?? pocket)["FileName"].ToString()) != null;
                // The stamp is looked up by device folder, desktop folder and name, the same three
                // parts SynchronizeTask records. Under a one-way method, a file that exists only
                // on the target side gets "" and is left alone. For example, under method 3 a file
                // found only on the device is neither copied nor deleted.
                if (desktop != null && method == 1) action = known ? "-x" : ">>";
                else if (desktop != null && toPocket) action = ">>";
                else if (pocket != null && method == 1) action = known ? "x<" : "<<";
                else if (pocket != null && toDesktop) action = "<<";
            }
            row["Action"] = action;
            row["Do"] = action.Length > 0;
            // Deletions count as files to sync but add no bytes.
            if (action.Length > 0) toSync_Files++;
            // Adds the source file's FileSize exactly as listed.
            if (action == ">>") toSync_Kbytes += Convert.ToInt64(desktop["FileSize"]);
            if (action == "<<") toSync_Kbytes += Convert.ToInt64(pocket["FileSize"]);
            tableComparedFiles.Rows.Add(row);
        }

        /// <summary>
        /// Runs the task with that ID, or with "" every task whose ToDo is true.
        /// </summary>
        public static void SynchronizeAllFolders(string taskId)
        {
            // A second call while a run is in progress, or before a profile has loaded its tasks,
            // returns without doing anything.
            if (isRunning || tableTasks == null) return;
            if (!frmMain.m_rapi.DevicePresent || !FileSystem.CheckFoldersExist()) return;
            // Set before the try so the finally block always clears it, even when a task throws.
            isRunning = true;
            flagSyncCanceled = false;
            try
            {
                // Select() returns an array of the rows, so SynchronizeTask can write the Files,
                // Kbytes and Status columns while the loop runs.
                foreach (DataRow task in tableTasks.Select())
                {
                    if (flagSyncCanceled) break;
                    if (taskId.Length > 0 ? task["ID"].ToString() != taskId : !Convert.ToBoolean(task["ToDo"])) continue;
                    SynchronizeTask(task);
                }
            }
            finally
            {
                Log.Context = "";
                monitor.CleareIgnoreList();
                isRunning = false;
            }
            // This is outside the finally block, so the profile is saved only when no exception
            // escaped the loop.
            Profiles.SaveProfile();
        }

        /// <summary>
        /// Called on a folder watcher's thread: the task is due at that time, and the main window
        /// runs it on its own thread.
        /// </summary>
        public static void SynchronizeAllFolders(string taskId, DateTime at)
        {
            // The lock is needed because this runs on a watcher thread while TakeDueTasks runs on
            // the window thread. A second call for the same ID replaces the due time, so the task
            // stays queued once, for the later time.
            lock (dueTasks)
                dueTasks[taskId] = at;
        }

        /// <summary>
        /// Takes the IDs of the tasks whose due time has come off the due list.
        /// </summary>
        public static List<string> TakeDueTasks(DateTime now)
        {
            List<string> due = new List<string>();
            lock (dueTasks)
            {
                // IDs are collected first and removed afterwards, because a Dictionary throws if
                // it is changed while being enumerated. Example: with {A: 10:00, B: 10:05} and now
                // at 10:01, the call returns [A] and B stays queued.
                foreach (KeyValuePair<string, DateTime> entry in dueTasks)
                    if (entry.Value <= now) due.Add(entry.Key);
                foreach (string taskId in due)
                    dueTasks.Remove(taskId);
            }
            return due;
        }

        private static void SynchronizeTask(DataRow task)
        {
            Log.Context = task["ID"].ToString();
            int method = Convert.ToInt32(task["SyncMethod"]);
            long files = 0, bytes = 0;
            // If the comparison fails or is cancelled, no row runs, the old stamp is kept, Files
            // and Kbytes are set to 0, and the status shows Failed or Stopped.
            int result = CompareRootFolders(ref task);
            if (result == (int)ReturnCode.Success)
            {
                // A new stamp that starts empty. It replaces the previous one, so only files
                // recorded during this run are known next time.
                ComparedStamp stamp = new ComparedStamp();
                foreach (DataRow row in tableComparedFiles.Select())
                {
                    string action = row["Action"].ToString();
                    // An unset cell holds DBNull, which is not a string, so the name is taken from
                    // the other side. DBNull.ToString() gives "", so a folder row ends up with an
                    // empty name.
                    string desktopName = row["DesktopFileName"] is string ? row["DesktopFileName"].ToString() : row["PocketFileName"].ToString();
                    string pocketName = row["PocketFileName"] is string ? row["PocketFileName"].ToString() : desktopName;
                    string desktopFile = Path.Combine(row["DesktopFullPath"].ToString(), desktopName);
                    string pocketFolder = FileSystem.GetDirectory(row["PocketFullPath"].ToString());
                    string pocketFile = pocketFolder + "\\" + pocketName;
                    bool isFolder = desktopName.Length == 0;
                    // A file that was on both sides before this run starts out recorded. It stays
                    // recorded if its row is skipped, if the run is cancelled, or if its copy
                    // fails.
                    bool onBoth = row["DesktopFileName"] is string && row["PocketFileName"] is string;
                    // Rows after a cancel are still walked, so files on both sides still reach the
                    // new stamp.
                    if (!flagSyncCanceled && Convert.ToBoolean(row["Do"]))
                    {
                        bool done = false;
                        if (action == ">>" && isFolder)
                            done = FileSystem.CopyDirToCE(row["DesktopFullPath"].ToString(), row["PocketFullPath"].ToString(), "");
                        else if (action == ">>")
                        {
                            done = FileSystem.CopyFileToCE(desktopFile, pocketFile, row["DesktopLastEdited"].ToString());
                            // Method 32 deletes the desktop file only after its copy has
                            // succeeded. The path goes on the ignore list before the delete.
                            if (done && method == 32)
                            {
                                monitor.AddToIgnoreList(desktopFile);
                                FileSystem.DeleteFileOnDesktop(desktopFile);
                            }
                        }
                        else if (action == "<<" && isFolder)
                        {
                            monitor.AddToIgnoreList(row["DesktopFullPath"].ToString());
                            done = FileSystem.CopyDirFromCE(row["DesktopFullPath"].ToString(), row["PocketFullPath"].ToString(), row["PocketLastEdited"].ToString());
                        }
                        else if (action == "<<")
                        {
                            monitor.AddToIgnoreList(desktopFile);
                            done = FileSystem.CopyFileFromCE(desktopFile, pocketFile, row["PocketLastEdited"].ToString());
                            // Method 22 deletes the device file after a successful copy; the
                            // result of the delete is not checked.
                            if (done && method == 22) FileSystem.DeleteFileOnCE(pocketFile);
                        }
                        else if (action == "x<")
                            done = FileSystem.DeleteFileOnCE(pocketFile);
                        else if (action == "-x")
                        {
                            monitor.AddToIgnoreList(desktopFile);
                            done = FileSystem.DeleteFileOnDesktop(desktopFile);
                        }
                        if (done && !isFolder)
                        {
                            files++;
                            if (action == ">>") bytes += Convert.ToInt64(row["DesktopFileSize"]);
                            if (action == "<<") bytes += Convert.ToInt64(row["PocketFileSize"]);
                            // After a successful copy, the file is on both sides unless method 22
                            // or 32 has just deleted the source. After a successful delete, it is
                            // on neither side, so it drops out of the stamp.
                            onBoth = (action == ">>" || action == "<<") && method != 22 && method != 32;
                        }
                        Application.DoEvents();
                    }
                    // Each file is recorded by device folder, desktop folder and name, the parts
                    // that AddComparedFile later passes to GetFileStamp.
                    if (onBoth)
                    {
                        ResultFile resultFile = new ResultFile();
                        resultFile.poketPath = pocketFolder;
                        resultFile.desktopPath = row["DesktopFullPath"].ToString();
                        resultFile.fileName = desktopName;
                        stamp.resultList.Add(resultFile);
                    }
                }
                // The stamp is stored even after a cancel.
                stamp.StoreObject(task);
                if (flagSyncCanceled) result = (int)ReturnCode.Success_with_break;
            }
            task["Files"] = files;
            // Integer division: 1536 bytes give 1, and anything under 1024 gives 0.
            task["Kbytes"] = bytes / 1024;
            // Failed is the default, so Thread_aborted and Exception both show it. "%1" is then
            // replaced by the local time.
            string status = Settings.Default.txt_Status_Failed;
            if (result == (int)ReturnCode.Success) status = Settings.Default.txt_Status_Done;
            if (result == (int)ReturnCode.Success_with_break) status = Settings.Default.txt_Status_Stopped;
            task["Status"] = status.Replace("%1", DateTime.Now.ToString());
        }
    }
}
