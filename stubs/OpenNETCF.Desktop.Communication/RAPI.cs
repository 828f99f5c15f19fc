// Stand-in for OpenNETCF.Desktop.Communication.RAPI, the link to a handheld device (see README).
// A folder on this machine, named by the environment variable EASYSYNC_DEVICE_FOLDER, stands for
// the device's file system: device paths such as "\My Documents\*.txt" are taken with '\' or '/'
// and mapped under that folder. Only the members that the program calls are here.
using System;
using System.IO;

namespace OpenNETCF.Desktop.Communication
{
    public class RAPI
    {
        [Flags]
        public enum RAPIFileAttributes
        {
            ReadOnly = 0x1,
            Hidden = 0x2,
            System = 0x4,
            Directory = 0x10,
            Normal = 0x80,
            Sparse = 0x200
        }

        public enum RAPIFileTime
        {
            LastWriteTime
        }

        private readonly string root;

        public RAPI()
        {
            root = Environment.GetEnvironmentVariable("EASYSYNC_DEVICE_FOLDER");
        }

        public bool DevicePresent
        {
            get { return !string.IsNullOrEmpty(root) && Directory.Exists(root); }
        }

        public string GetDeviceName()
        {
            return new DirectoryInfo(root).Name;
        }

        private string Map(string devicePath)
        {
            if (!DevicePresent) throw new IOException("No device is connected.");
            string relative = devicePath.Replace('\\', '/').Trim('/').Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(root, relative);
        }

        public bool DeviceFileExists(string path)
        {
            string local = Map(path);
            return File.Exists(local) || Directory.Exists(local);
        }

        public void CreateDeviceDirectory(string path)
        {
            Directory.CreateDirectory(Map(path));
        }

        public void RemoveDeviceDirectory(string path, bool recursive)
        {
            Directory.Delete(Map(path), recursive);
        }

        public void DeleteDeviceFile(string path)
        {
            File.Delete(Map(path));
        }

        public void CopyFileToDevice(string desktopFile, string deviceFile, bool overwrite)
        {
            File.Copy(desktopFile, Map(deviceFile), overwrite);
        }

        public void CopyFileFromDevice(string desktopFile, string deviceFile, bool overwrite)
        {
            File.Copy(Map(deviceFile), desktopFile, overwrite);
        }

        public RAPIFileAttributes GetDeviceFileAttributes(string path)
        {
            return (RAPIFileAttributes)File.GetAttributes(Map(path));
        }

        public void SetDeviceFileAttributes(string path, RAPIFileAttributes attributes)
        {
            File.SetAttributes(Map(path), (FileAttributes)attributes);
        }

        public void SetDeviceFileTime(string path, RAPIFileTime whichTime, DateTime time)
        {
            File.SetLastWriteTimeUtc(Map(path), time);
        }

        /// <summary>
        /// The files and folders in the pattern's folder whose names match its wildcard; a folder
        /// that does not exist gives an empty list.
        /// </summary>
        public FileList EnumFiles(string pattern, bool includeFolders)
        {
            FileList list = new FileList();
            string local = Map(pattern);
            string folder = Path.GetDirectoryName(local);
            if (!Directory.Exists(folder)) return list;
            string mask = Path.GetFileName(local);
            foreach (string entry in Directory.GetFileSystemEntries(folder, mask.Length == 0 ? "*" : mask))
            {
                FileSystemInfo info = Directory.Exists(entry) ? (FileSystemInfo)new DirectoryInfo(entry) : new FileInfo(entry);
                if (info is DirectoryInfo && !includeFolders) continue;
                list.Add(new FileInformation(info));
            }
            return list;
        }
    }
}
