using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace EASYnc_Lite
{
    /// <summary>
    /// Keeps one watcher per task folder and mask. A change in a watched folder schedules a sync of
    /// the matching tasks.
    /// </summary>
    public class FileSystemMonitor
    {
        /// <summary>
        /// Вспомогательный класс
        /// Мониторинг файловой системы
        /// </summary>
        public frmMain mainForm;

        // FileSytemWatcher Object
        private ArrayList fsWatchers = new ArrayList();

        /// <summary>
        /// Класс FileSystemMonitor
        /// </summary>
        public FileSystemMonitor()
        {
        }

        /// <summary>
        /// Класс FileSystemMonitor
        /// </summary>
        public FileSystemMonitor(frmMain mainForm)
        {
            this.mainForm = mainForm;
        }

        #region "Methode ignore"

        /// <summary>
        /// Keys and values are the trimmed upper-case path, the same form the event path is
        /// compared in.
        /// </summary>
        private static SortedList ignoreObject = new SortedList();
        public void AddToIgnoreList(string dirOrFileName)
        {
            // SortedList.Add throws on an existing key, so a duplicate is skipped instead.
            if (!(ignoreObject.ContainsKey(dirOrFileName.Trim().ToUpper()))) ignoreObject.Add(dirOrFileName.Trim().ToUpper(), dirOrFileName.Trim().ToUpper());
        }
        public void DeleteFromIgnoreList(string dirOrFileName)
        {
            if (ignoreObject.ContainsKey(dirOrFileName.Trim().ToUpper())) ignoreObject.Remove(dirOrFileName.Trim().ToUpper());
        }
        public void CleareIgnoreList()
        {
            ignoreObject.Clear();
        }
        #endregion

        /// <summary>
        /// Метод StopWatchers
        /// Остановка работы компонента за файловой системой
        /// </summary>
        public void StopWatchers()
        {
            foreach (esFileSystemWatcher fsWatcher in fsWatchers)
            {
                fsWatcher.EnableRaisingEvents = false;
            }
        }


        /// <summary>
        /// Метод StartWatchers
        /// Запуск работы компонента за файловой системой
        /// </summary>
        public void StartWatchers()
        {
            foreach (esFileSystemWatcher fsWatcher in fsWatchers)
            {
                fsWatcher.EnableRaisingEvents = true;
            }
        }
        /// <summary>
        /// Метод LoadWatchers
        /// Подключения обработчика события <Create> <Change> <Rename> <Delete> для каждой директории в файловой системе,
        /// которая по условию задачи должна отслеживаться и синхронизироваться
        /// </summary>
        public void LoadWatchers()
        {
            // Without a main form nothing is loaded and any existing watchers are kept.
            if (mainForm == null) return;

            esFileSystemWatcher fswatcher;
            String pathLeft;
            string syncMask;
            int launchCondition;
            int syncMethod;

            // Earlier watchers are dropped first, so a repeated call rebuilds the list instead of
            // adding a second set.
            if (fsWatchers.Count > 0)
            {
                foreach (Object fsWatcherObj in fsWatchers)
                {
                    fswatcher = (esFileSystemWatcher)fsWatcherObj;

                    fswatcher.Changed -= new FileSystemEventHandler(fileSystemWatcher_Changed);
                    fswatcher.Created -= new FileSystemEventHandler(fileSystemWatcher_Changed);
                    fswatcher.Deleted -= new FileSystemEventHandler(fileSystemWatcher_Changed);
                    fswatcher.Renamed -= new RenamedEventHandler(fileSystemWatcher_Renamed);
                    // A dropped watcher is disposed, so it stops raising events and frees its handle.
                    fswatcher.Dispose();
                    // очищаем для каждой ранее созданной директории обработчики
                }
                fsWatchers.Clear();//удаляем все объекты

            }

            // Проходим по всем строкам с задачами, выбираем только такие, в которых включен мониторинг
            foreach (System.Data.DataRow rowTask in Processing.tableTasks.Rows)
            {
                pathLeft = rowTask["DesktopPath"].ToString().Trim();
                syncMask = rowTask["SyncMask"].ToString().Trim();
                launchCondition = Convert.ToInt32(rowTask["LaunchCondition"]);
                syncMethod = Convert.ToInt32(rowTask["SyncMethod"]);

                // Only tasks with LaunchCondition 2 and SyncMethod 1 or 3 get watchers.
                if (launchCondition != 2)
                    continue;
               
                // исключаем мониторинг на локальной машине сетевых каталогов
                if (syncMethod != 1 && syncMethod != 3)
                    continue;

                if (pathLeft.StartsWith(@"\\"))
                    continue;

                // A watcher cannot be created on a missing folder, so such a task stays unwatched
                // until the next reload.
                if (!Directory.Exists(pathLeft))
                    continue;
                                        
                // Each comma-separated mask gets its own watcher, so "*.doc,*.txt" gives two.
                // Blank entries are skipped.
                foreach (string mask in syncMask.Split(",".ToCharArray()))
                {
                    if (mask.Trim().Length == 0) continue;
                    // A mask the watcher rejects is skipped without affecting other masks or
                    // tasks.
                    try
                    {
                        fswatcher = new esFileSystemWatcher(pathLeft, mask);
                        fswatcher.rowTask = rowTask;

                        // Добавляем к исчтотнику файловой системы обработчики для отслеживания изменений
                        fswatcher.IncludeSubdirectories = true;
                        fswatcher.Changed += new FileSystemEventHandler(fileSystemWatcher_Changed);
                        fswatcher.Created += new FileSystemEventHandler(fileSystemWatcher_Changed);
                        fswatcher.Deleted += new FileSystemEventHandler(fileSystemWatcher_Changed);
                        fswatcher.Renamed += new RenamedEventHandler(fileSystemWatcher_Renamed);
                        // Watchers raise events as soon as they are created, so StartWatchers is
                        // not needed after a load.
                        fswatcher.EnableRaisingEvents = true;

                        // Добавялем в список мониторинга
                        fsWatchers.Add(fswatcher);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Метод fileSystemWatcher_Renamed
        /// Метод вызывется при переименовании
        /// </summary>
        static public void fileSystemWatcher_Renamed(Object sender, RenamedEventArgs e)
        {
            // A rename goes through the common handler and is matched on its new path.
            fileSystemWatcher_Changed(sender, new FileSystemEventArgs(e.ChangeType, Path.GetDirectoryName(e.FullPath), Path.GetFileName(e.FullPath)));
        }

        /// <summary>
        /// Метод fileSystemWatcher_Changed
        /// Обработчик событий событий: Create, Changed, Delete
        /// </summary>
        static public void fileSystemWatcher_Changed(Object sender, FileSystemEventArgs e)
        {
            // Exceptions are swallowed because this runs inside a watcher event, and one escaping
            // a thread-pool callback would end the process.
            try
            {
                string leftPath;
                string eventPath;
                bool ignore;

                // ищем задачу для мониторинга изменений
                foreach (System.Data.DataRow rowTask in Processing.tableTasks.Rows)
                {
                    // Both paths are upper-cased and end in a backslash, so the comparison ignores
                    // case and matches whole folder names only.
                    leftPath = rowTask["DesktopPath"].ToString().Trim().ToUpper() + "\\";
                    leftPath = Utilities.CheckPath(leftPath);
                    eventPath = Path.GetDirectoryName(e.FullPath.Trim().ToUpper()) + "\\";
                    eventPath = Utilities.CheckPath(eventPath);

                    // чтобы определить есть ли в объекте изменений подкаталоги
                    if (leftPath.Length < eventPath.Length) eventPath = eventPath.Substring(0, leftPath.Length);

                    ignore = false;
                    // Ignore entries match only the exact full path of the event. The list is
                    // static, so an entry suppresses that path for every task and every monitor
                    // instance.
                    for (int i = 0; i < ignoreObject.Count; i++)
                    {
                        if (ignoreObject.GetByIndex(i).ToString() == e.FullPath.Trim().ToUpper()) ignore = true;
                    }
                    if (leftPath == eventPath && !ignore)
                    {
                        // The loop does not stop at the first match and ignores the sender's task
                        // row. One event therefore schedules a sync, two seconds ahead, for every
                        // task whose folder contains the change.
                        Processing.SynchronizeAllFolders( rowTask["ID"].ToString(), DateTime.Now.AddSeconds(2));
                    }
                }

            }
            catch
            {
            }
        }
    }
}
