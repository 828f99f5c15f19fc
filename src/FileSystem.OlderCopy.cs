/*
 * Performs the file and folder work of a desktop-to-device sync. It has small path helpers, copies
 * and deletes files and folders both on the desktop and on a device reached through the RAPI
 * connection in frmMain.m_rapi, and loads folder listings into DataTables for comparison. The copy
 * and delete methods return true or false instead of throwing. They log failures through
 * Log.AddToProtocol at level 0 and completed actions at level 2, marked ">>" toward the device and
 * "<<" from it. Listings and copies poll the shared flags Processing.flagCompareCanceled and
 * Processing.flagSyncCanceled, so a cancel set elsewhere stops a listing early or makes a copy
 * remove its target file.
 */
using System;
using System.IO;
using System.Data;
using System.Diagnostics;
using OpenNETCF.Desktop.Communication;
using Microsoft.Win32;

namespace EASYnc_Lite
{
    /// <summary>
    /// All members are static. They keep no state of their own and share the device connection and
    /// cancel flags held by frmMain and Processing.
    /// </summary>
    class FileSystem
    {
        /// <summary>
        /// Returns the first folder name of a relative or rooted path, or an empty string when the
        /// path has no separator after that name. Example: "\Docs\Sub\a.txt" loses its leading
        /// backslash to become "Docs\Sub\a.txt", the first backslash is at 4, and the result is
        /// "Docs". "Docs" alone gives "" because there is no separator.
        /// </summary>
        public static string GetRootFolder(string pathName)
        {
            // Only one leading slash is stripped, and only when the path is longer than one
            // character. A lone "\" keeps its slash, the search below finds it at 0, and the
            // method returns "".
            if (pathName.Length > 1 && (pathName.Substring(0, 1) == "\\" || pathName.Substring(0, 1) == "/")) pathName = pathName.Substring(1);
            int index = pathName.Replace("/","\\").IndexOf("\\");
            // The index comes from a copy with forward slashes turned into backslashes, which has
            // the same length, so cutting the unchanged pathName at it is exact. An index of 0 (a
            // path that still starts with a separator) yields "".
            if (index > 0) return pathName = pathName.Substring(0, index);
            else return "";
        }

        /// <summary>
        /// Strips both the folder part and the last extension from a path. Example: "a.b.txt" gives
        /// "a.b", and "C:\dir.v2\file" gives "file".
        /// </summary>
        public static string GetFileNameWithoutExtension(string fileName) 
        {
            int extIndex = fileName.LastIndexOf('.');
            // Backslashes and colons both count as folder separators here, so "C:file.txt" has its
            // separator at 1 and yields "file".
            int folderIndex = fileName.Replace("\\","/").Replace(":","/").LastIndexOf("/");
            // A dot that lies before the last separator belongs to a folder name, not to the file.
            // In "C:\dir.v2\file" the dot at 6 is before the separator at 9, so the name is
            // treated as having no extension.
            if (extIndex < folderIndex) extIndex = -1;
            
            if (extIndex < 0 && folderIndex < 0) return fileName;
            else if (extIndex >= 0 && folderIndex < 0) return fileName.Substring(0, extIndex);
            else if (extIndex < 0 && folderIndex >= 0) return fileName.Substring(folderIndex + 1);
            else return fileName.Substring(folderIndex + 1, extIndex - folderIndex - 1);
        }

        /// <summary>
        /// Returns false on the first task row whose DesktopPath folder is missing on the desktop,
        /// or whose PocketPath parent is missing on the device. Each failure is logged and shown to
        /// the user. When no device is present or no task table is loaded, it returns true without
        /// checking.
        /// </summary>
        public static bool CheckFoldersExist()
        {
            if (frmMain.m_rapi.DevicePresent)
            {
                if (Processing.tableTasks != null)
                {
                    for (int ind = 0; ind < Processing.tableTasks.Rows.Count; ind++)
                    {
                        if (!Directory.Exists(Processing.tableTasks.Rows[ind]["DesktopPath"].ToString()))
                        {
                            Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrFolderNotExists +
                                Processing.tableTasks.Rows[ind]["DesktopPath"].ToString());
                            Utilities.ShowMessage
                                (Properties.Settings.Default.label_ProductName,
                                Properties.Settings.Default.msg_ErrFolderNotExists +
                                Processing.tableTasks.Rows[ind]["DesktopPath"].ToString());
                            return false;
                        }

                        // Errors raised while asking the device are swallowed and the loop moves
                        // on, so a row whose device check throws counts as passing.
                        try
                        {
                            // Only the directory part of PocketPath is tested. A PocketPath ending
                            // in a backslash therefore checks that folder itself, while one
                            // without a trailing separator checks its parent.
                            if (!frmMain.m_rapi.DeviceFileExists(Path.GetDirectoryName
                                (Processing.tableTasks.Rows[ind]["PocketPath"].ToString())))
                            {
                                Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrFolderNotExists +
                                    Processing.tableTasks.Rows[ind]["PocketPath"].ToString());
                                Utilities.ShowMessage
                                    (Properties.Settings.Default.label_ProductName,
                                    Properties.Settings.Default.msg_ErrFolderNotExists +
                                    Processing.tableTasks.Rows[ind]["PocketPath"].ToString());
                                return false;
                            }
                        }
                        catch
                        {
                        }
                    }
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Makes sure the device folder exists by creating Path.GetDirectoryName(pdaFolder) when it
        /// is missing. For "\Docs\Sub\" that is "\Docs\Sub". Any RAPI error is logged with both
        /// paths and turns into false.
        /// </summary>
        public static bool CopyDirToCE(string pcFolder, string pdaFolder, string writeTime)
        {
            try
            {
                if (!frmMain.m_rapi.DeviceFileExists(Path.GetDirectoryName(pdaFolder)))
                {
                    frmMain.m_rapi.CreateDeviceDirectory(Path.GetDirectoryName(pdaFolder));                    
                }
                Log.AddToProtocol(2, ">> " + pcFolder);
                return true;
            }
            catch (Exception ex)
            {
                Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntCopyDir + pcFolder + "=>" + pdaFolder);
                Log.AddToProtocol(0, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates the desktop folder if needed and then stamps it with the given time, including
        /// when the folder already existed. A writeTime that Convert.ToDateTime cannot parse throws
        /// after the folder was created, so the method returns false but the folder stays.
        /// </summary>
        public static bool CopyDirFromCE(string pcFolder, string pdaFolder, string writeTime)
        {
            try
            {
                if (!Directory.Exists(pcFolder)) Directory.CreateDirectory(pcFolder);
                Directory.SetLastWriteTime(pcFolder, Convert.ToDateTime(writeTime));
                Log.AddToProtocol(2, "<< " + pdaFolder);
                return true;
            }
            catch (Exception ex)
            {
                Log.AddToProtocol(0, ex.Message);
                Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntCopyDir + pdaFolder);
                return false;
            }
        }

        /// <summary>
        /// Copies one desktop file to the device, overwriting any existing file. It then gives the
        /// device copy the desktop file's read-only state and the given last-write time. It returns
        /// false without logging when there is no device or the desktop file is missing.
        /// </summary>
        public static bool CopyFileToCE(string desktopFile, string pocketFile, string writeTime)
        {
            try
            {
                if (frmMain.m_rapi == null || !frmMain.m_rapi.DevicePresent) return false;
                if (!File.Exists(desktopFile)) return false;
                bool overwrite = true;
                bool fileONDeskIsReadOnly = false;
                if ((File.GetAttributes(desktopFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {                    
                    fileONDeskIsReadOnly = true;
                }
                // The device file's read-only flag is cleared before copying so the overwrite can
                // go through. A failure here is ignored and left for the copy itself to report.
                try
                {
                    if (frmMain.m_rapi.DeviceFileExists(pocketFile))
                    {
                        RAPI.RAPIFileAttributes attrs = frmMain.m_rapi.GetDeviceFileAttributes(pocketFile);
                        if ((attrs & RAPI.RAPIFileAttributes.ReadOnly) == RAPI.RAPIFileAttributes.ReadOnly)
                            frmMain.m_rapi.SetDeviceFileAttributes(pocketFile, RAPI.RAPIFileAttributes.Normal);
                    }
                }
                catch { }
                frmMain.m_rapi.CopyFileToDevice(desktopFile, pocketFile, overwrite);                
                if (!Processing.flagSyncCanceled)
                {
                    // The parsed time is converted to UTC before it is set on the device. An
                    // unparsable writeTime throws here, and the catch below then logs the failure
                    // and deletes the file that was just copied.
                    frmMain.m_rapi.SetDeviceFileTime(pocketFile, RAPI.RAPIFileTime.LastWriteTime, Convert.ToDateTime(writeTime).ToUniversalTime());
                    if (fileONDeskIsReadOnly)
                    {
                        frmMain.m_rapi.SetDeviceFileAttributes(pocketFile, RAPI.RAPIFileAttributes.ReadOnly);
                    }
                    Log.AddToProtocol(2, ">> " + Path.GetDirectoryName(pocketFile) + "\\" + Path.GetFileName(desktopFile));

                    return true;
                }
                else // Отмена задачи
                {
                    // When the sync was canceled during the copy, the device file at pocketFile is
                    // deleted and the call reports false.
                    if (frmMain.m_rapi.DeviceFileExists(pocketFile))
                    {
                        frmMain.m_rapi.DeleteDeviceFile(pocketFile);
                    }
                    return false;
                }
            }
            catch
            {
                Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntCopyFile +
                    Path.GetDirectoryName(pocketFile) + "\\" + Path.GetFileName(desktopFile));
                // Cleanup of the device file runs in its own try, so a lost connection during
                // cleanup cannot escape the method. It still returns false.
                try
                {
                    if (frmMain.m_rapi.DeviceFileExists(pocketFile)) frmMain.m_rapi.DeleteDeviceFile(pocketFile);
                }
                catch
                {
                }
                return false;
            }
        }

        /// <summary>
        /// Copies one device file to the desktop, overwriting any existing file. The desktop copy
        /// gets the device file's read-only state and the given last-write time. It returns false
        /// when the device file is missing.
        /// </summary>
        public static bool CopyFileFromCE(string desktopFile, string pocketFile, string writeTime)
        {
            // Captured before any work so the catch below can tell a file this call created from
            // one that was already there.
            bool desktopFileExisted = File.Exists(desktopFile);
            try
            {
                if (!frmMain.m_rapi.DeviceFileExists(pocketFile)) return false;
                bool overwrite = true;
                bool filePocketIsReadOnly = false;
                // A read-only desktop file would block the overwrite, so its flag is cleared
                // first. The device's read-only state is applied again after the copy.
                if (File.Exists(desktopFile) &&
                  (File.GetAttributes(desktopFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(desktopFile, FileAttributes.Normal);
                }
                try
                {
                    RAPI.RAPIFileAttributes attrs = frmMain.m_rapi.GetDeviceFileAttributes(pocketFile);
                    filePocketIsReadOnly = (attrs & RAPI.RAPIFileAttributes.ReadOnly) == RAPI.RAPIFileAttributes.ReadOnly;
                }
                catch { }

                frmMain.m_rapi.CopyFileFromDevice(desktopFile, pocketFile, overwrite);
                if (!Processing.flagSyncCanceled)
                {
                    // The parsed time is set as local time on the desktop, whereas CopyFileToCE
                    // converts it to UTC for the device.
                    File.SetLastWriteTime(desktopFile, Convert.ToDateTime(writeTime));

                    if (filePocketIsReadOnly) File.SetAttributes(desktopFile, FileAttributes.ReadOnly);

                    Log.AddToProtocol(2, "<< " + Path.GetDirectoryName(desktopFile) + "\\" + Path.GetFileName(pocketFile));
                    return true;
                }
                else // Отмена задачи
                {
                    // On cancel the desktop file is deleted whether or not it existed before the
                    // call.
                    if (File.Exists(desktopFile)) File.Delete(desktopFile);
                    return false;
                }
            }
            catch
            {
                // On a failure the desktop file is removed only when this call made it, so an
                // earlier copy at this path is kept.
                if (File.Exists(desktopFile) && !desktopFileExisted) File.Delete(desktopFile);
                Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntCopyFile +
                    Path.GetDirectoryName(desktopFile) + "\\" + Path.GetFileName(pocketFile));
                return false;
            }
        }

        /// <summary>
        /// Removes a device folder and its contents. The second argument to RemoveDeviceDirectory
        /// is true. Backslashes are turned into forward slashes and surrounding spaces are trimmed
        /// before the call, and any failure is logged and gives false.
        /// </summary>
        public static bool DeleteDirOnCE(string dirPath)
        {
            bool result = true;
            try
            {
                frmMain.m_rapi.RemoveDeviceDirectory(dirPath.Replace("\\","/").Trim(), true);
                Log.AddToProtocol(2, "x- " + dirPath);
            }            
            catch
            {
                Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntDelFolder + dirPath);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Deletes an empty desktop folder. A missing folder gives false without a log entry,
        /// unlike DeleteFileOnDesktop, which treats a missing file as success.
        /// </summary>
        public static bool DeleteDirOnDesktop(string dirPath)
        {
            bool result = true;
            try
            {
                if (Directory.Exists(dirPath))
                {
                    // Directory.Delete without the recursive flag throws on a non-empty folder.
                    // That lands in the catch, which logs it and returns false.
                    Directory.Delete(dirPath);
                    result = true;
                }
                else result = false;
            }
            catch
            {
                Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntDelFolder + dirPath);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Deletes a device file, clearing its read-only flag first so the delete is allowed.
        /// Failure to read or change the attributes is ignored, and only a failing delete or
        /// existence check is logged and returns false.
        /// </summary>
        public static bool DeleteFileOnCE(string filePath)
        {
            try
            {
                if (frmMain.m_rapi.DeviceFileExists(filePath))
                {
                    try
                    {
                        RAPI.RAPIFileAttributes attrs = frmMain.m_rapi.GetDeviceFileAttributes(filePath);
                        if ((attrs & RAPI.RAPIFileAttributes.ReadOnly) == RAPI.RAPIFileAttributes.ReadOnly)
                            frmMain.m_rapi.SetDeviceFileAttributes(filePath, RAPI.RAPIFileAttributes.Normal);
                    }
                    catch { }

                    frmMain.m_rapi.DeleteDeviceFile(filePath);
                    Log.AddToProtocol(2, "x< " + Path.GetFileName(filePath));
                    return true;
                }
                // A file that is already gone counts as deleted, with no log entry.
                return true;
            }
            catch
            {
                Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntDelFile + filePath);
                return false;
            }
        } 

        /// <summary>
        /// Deletes a desktop file, clearing read-only first. A missing file returns true with no
        /// log entry, and any I/O error is logged and returns false.
        /// </summary>
        public static bool DeleteFileOnDesktop(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    if ((File.GetAttributes(filePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        File.SetAttributes(filePath, FileAttributes.Normal);

                    File.Delete(filePath);
                    Log.AddToProtocol(2, "-x " + Path.GetFileName(filePath));
                    return true;
                }
                return true;
            }
            catch
            {
                Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntDelFile + filePath);
                return false;
            }
        }

        /// <summary>
        /// Appends a row with FileName, FileSize and LastEdited to tableDesktopFiles for each
        /// matching file directly in strFolderPath, so the table must already have those columns. A
        /// missing folder adds nothing and reports nothing. Errors are logged and shown to the
        /// user, and rows added before an error stay in the table.
        /// </summary>
        public static void LoadDesktopFiles(string strFolderPath, string strMask,
            ref DataTable tableDesktopFiles, ref DataTable tableDesktopSubFolders)
        {
            DataRow item;
            DirectoryInfo di;
            FileInfo[] files;
            Exception ex;
            try
            {
                if (Directory.Exists(strFolderPath))
                {
                    di = new DirectoryInfo(strFolderPath);

                    try
                    {
                        // A blank or whitespace-only mask becomes "*.*", which lists every file.
                        if (strMask.Trim().Length == 0) strMask = "*.*";
                        if (Processing.flagCompareCanceled) return;
                        files = di.GetFiles(strMask);
                        foreach (FileInfo fi in files)
                        {
                            if (Processing.flagCompareCanceled) break;

                            // Hidden and system files are left out of the listing so they never
                            // take part in the comparison.
                            if ((fi.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden ||
                                (fi.Attributes & FileAttributes.System) == FileAttributes.System)
                            {
                                continue;  //Пропускаем файлы скрытые или системные 
                            }
                            try
                            {
                                // Files with the .easync extension are skipped in any letter case.
                                if (Path.GetExtension(fi.Name).Trim().ToLower() == ".easync")
                                {
                                    continue; // Пропускаем файлы *.easync
                                }
                            }
                            catch { }

                            item = tableDesktopFiles.NewRow();
                            item["FileName"] = fi.Name;
                            item["FileSize"] = fi.Length;
                            item["LastEdited"] = fi.LastWriteTime;
                            tableDesktopFiles.Rows.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        ex = e;
                        Log.AddToProtocol(0, ex.Message);
                        Utilities.ShowMessage(Properties.Settings.Default.label_ProductName, ex.Message);
                    }
                }
            }
            catch (Exception e)
            {
                ex = e;
                Log.AddToProtocol(0, ex.Message);
                Utilities.ShowMessage(Properties.Settings.Default.label_ProductName, ex.Message);
            }
        }

        /// <summary>
        /// Appends a row for each visible, non-directory entry on the device that matches strMask,
        /// using the same columns as the desktop listing. Rows follow the order produced by
        /// FL.Sort(). If adding a row fails, the caller's table reference is set to null, which is
        /// how a failed listing shows up to the caller.
        /// </summary>
        public static void LoadPocketFiles(string strFolderPath, string strMask,
            ref DataTable tablePocketFiles, ref DataTable tablePocketSubFolders)
        {
            DataRow item;
            string parentDir;
            FileList FL;
            // Sparse is only a fallback value. The filter below tests only the Hidden, System and
            // Directory bits.
            RAPI.RAPIFileAttributes attrs = RAPI.RAPIFileAttributes.Sparse;
            Exception ex;

            try
            {   
                if (frmMain.m_rapi == null || !frmMain.m_rapi.DevicePresent) return;
                if (Processing.flagCompareCanceled) return;
                // The folder is taken as Path.GetDirectoryName(strFolderPath), so a trailing
                // backslash matters. "\Docs\" with mask "*.txt" gives "\Docs\*.txt", while "\Docs"
                // without it would list "\*.txt".
                parentDir = Path.GetDirectoryName(strFolderPath) + "\\" + strMask;
                parentDir = Utilities.CheckPath(parentDir);
                FL = frmMain.m_rapi.EnumFiles(parentDir, true);
                if (FL != null)
                {
                    FL.Sort();
                    foreach (FileInformation fi in FL)
                    {
                        if (Processing.flagCompareCanceled) return;
                        try
                        {
                            if (Path.GetExtension(fi.FileName).Trim().ToLower() == ".easync")
                            {
                                continue;
                            }
                        }
                        catch { }

                        // The fallback is reset for each entry so attributes from the previous
                        // entry cannot carry over when the read fails.
                        attrs = RAPI.RAPIFileAttributes.Sparse;
                        
                        parentDir = Path.GetDirectoryName(strFolderPath) + "\\" + fi.FileName;
                        parentDir = Utilities.CheckPath(parentDir);
                        try
                        {
                            attrs = (RAPI.RAPIFileAttributes)fi.FileAttributes;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            Debug.WriteLine(ex.Message);
                        }
                        finally
                        {
                            // The filter runs in finally, so an entry whose attributes could not
                            // be read is still judged with the Sparse fallback. It then passes as
                            // a visible file and is listed.
                            bool isSystem = ((attrs & RAPI.RAPIFileAttributes.System) == RAPI.RAPIFileAttributes.System);
                            if ((attrs & RAPI.RAPIFileAttributes.Hidden) !=
                                RAPI.RAPIFileAttributes.Hidden && !isSystem)
                            {
                                bool isDirectory = ((attrs & RAPI.RAPIFileAttributes.Directory) ==
                                    RAPI.RAPIFileAttributes.Directory);

                                if (!isDirectory)
                                {
                                    try
                                    {
                                        item = tablePocketFiles.NewRow();
                                        item["FileName"] = fi.FileName;
                                        item["FileSize"] = fi.FileSize;
                                        item["LastEdited"] = fi.LastWriteTime;                                                
                                        tablePocketFiles.Rows.Add(item);
                                    }
                                    catch
                                    {
                                        tablePocketFiles = null;
                                        Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrFailedGetFilePoket + strFolderPath);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ex = e;
                // The exception is shown only while the device is still present, so errors caused
                // by a dropped connection stay silent.
                if (frmMain.m_rapi.DevicePresent) Utilities.ShowExceptionMessage(ex, false);
            }
        }

        /// <summary>
        /// Appends a DirName and LastEdited row for each subfolder directly under strFolderPath.
        /// Unlike the file listing, hidden and system folders are not filtered out. A cancel stops
        /// the loop, and the rows added so far remain.
        /// </summary>
        public static void LoadDesktopFolders(string strFolderPath, ref DataTable tableDesktopSubFolders)
        {
            DataRow item;
            DirectoryInfo di;
            DirectoryInfo[] dirs;
            Exception ex;
            try
            {
                if (Directory.Exists(strFolderPath))
                {
                    di = new DirectoryInfo(strFolderPath);

                    try
                    {
                        if (Processing.flagCompareCanceled) return;
                        dirs = di.GetDirectories();
                        foreach (DirectoryInfo dir in dirs)
                        {
                            if (Processing.flagCompareCanceled) break;
                            item = tableDesktopSubFolders.NewRow();
                            item["DirName"] = dir.Name;
                            item["LastEdited"] = dir.LastWriteTime;
                            tableDesktopSubFolders.Rows.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        ex = e;
                        Log.AddToProtocol(0, ex.Message);
                        Utilities.ShowMessage(Properties.Settings.Default.label_ProductName, ex.Message);
                    }
                }
            }
            catch (Exception e)
            {
                ex = e;
                Log.AddToProtocol(0, ex.Message);
                Utilities.ShowMessage(Properties.Settings.Default.label_ProductName, ex.Message);
            }
        }

        /// <summary>
        /// Appends a DirName and LastEdited row for each directory entry found under the device
        /// folder, without filtering hidden or system entries. A failure to add a row sets the
        /// caller's table reference to null.
        /// </summary>
        public static void LoadPocketFolders(string strFolderPath,
            ref DataTable tablePocketSubFolders)
        {
            DataRow item;
            string parentDir;
            FileList FL;
            RAPI.RAPIFileAttributes attrs = RAPI.RAPIFileAttributes.Sparse;
            Exception ex ;

            try
            {
                if (frmMain.m_rapi == null || !frmMain.m_rapi.DevicePresent) return;
                // As with LoadPocketFiles, the folder comes from Path.GetDirectoryName, so
                // "\Docs\" lists "\Docs\*".
                parentDir = Path.GetDirectoryName(strFolderPath) + "\\*";
                parentDir = Utilities.CheckPath(parentDir);
                if (Processing.flagCompareCanceled) return;
                FL = frmMain.m_rapi.EnumFiles(parentDir, true);
                if (FL != null)
                {
                    FL.Sort();
                    foreach (FileInformation fi in FL)
                    {
                        if (Processing.flagCompareCanceled) return;
                        attrs = RAPI.RAPIFileAttributes.Sparse;                        
                        try
                        {
                            attrs = (RAPI.RAPIFileAttributes)fi.FileAttributes;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            Debug.WriteLine(ex.Message); 
                        }

                        bool isDirectory = ((attrs & RAPI.RAPIFileAttributes.Directory) ==
                            RAPI.RAPIFileAttributes.Directory);

                        if (isDirectory)
                        {
                            try
                            {
                                if (Processing.flagCompareCanceled) break;
                                item = tablePocketSubFolders.NewRow();
                                item["DirName"] = fi.FileName;
                                item["LastEdited"] = fi.LastWriteTime;
                                tablePocketSubFolders.Rows.Add(item);
                            }
                            catch
                            {
                                // A null table tells the caller the folder listing failed.
                                tablePocketSubFolders = null;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ex = e;
                if(frmMain.m_rapi.DevicePresent) Utilities.ShowExceptionMessage(ex, false);                
            }
        }

        /// <summary>
        /// Always returns null, so callers receive no card names and must handle a null array.
        /// </summary>
        public static string[] GetStorageCardNames()
        {
            return null;
        }
    }
}
