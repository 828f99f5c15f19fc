// Stand-in for OpenNETCF.Desktop.Communication.FileList and FileInformation, the device's file
// listing (see README and RAPI.cs).
using System;
using System.Collections.Generic;
using System.IO;

namespace OpenNETCF.Desktop.Communication
{
    /// <summary>
    /// Keeps entries that Sort orders by name, ignoring case; each copies a local file's or
    /// folder's details.
    /// </summary>
    public class FileList : List<FileInformation>
    {
        public new void Sort()
        {
            Sort((a, b) => string.Compare(a.FileName, b.FileName, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class FileInformation
    {
        public string FileName;
        public long FileSize;
        public DateTime LastWriteTime;
        public int FileAttributes;

        internal FileInformation(FileSystemInfo info)
        {
            FileName = info.Name;
            FileSize = info is FileInfo ? ((FileInfo)info).Length : 0;
            LastWriteTime = info.LastWriteTime;
            FileAttributes = (int)info.Attributes;
        }
    }
}
