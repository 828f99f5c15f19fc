using System.Data;
using System.IO;

namespace EASYnc_Lite
{
    /// <summary>
    /// A watcher on one task folder and mask that carries its task row.
    /// </summary>
    public class esFileSystemWatcher : FileSystemWatcher
    {
        public DataRow rowTask;

        public esFileSystemWatcher(string path, string filter) : base(path, filter)
        {
        }
    }
}
