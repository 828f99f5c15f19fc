/*
 * Static helpers that copy and delete files and folders between the desktop and a Windows CE
 * device, and list what each side holds into DataTables for comparison. The device is reached
 * through the RAPI connection in frmMain.m_rapi. The path helpers treat backslash, forward slash
 * and colon as separators, and the other methods use them to find parent folders and build device
 * search patterns. Copy and listing methods read the shared Processing.flagSyncCanceled and
 * Processing.flagCompareCanceled flags to stop early. They mostly report failure by logging
 * through Log.AddToProtocol (level 0 with error messages, level 2 for completed steps) and
 * returning false, rather than by throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using OpenNETCF.Desktop.Communication;
using RAPIFileAttributes = OpenNETCF.Desktop.Communication.RAPI.RAPIFileAttributes;
using RAPIFileTime = OpenNETCF.Desktop.Communication.RAPI.RAPIFileTime;

namespace EASYnc_Lite
{
	/// <summary>
	/// Holds no state of its own; every member is static and works on frmMain.m_rapi and the
	/// Processing flags.
	/// </summary>
	class FileSystem
	{
		/// <summary>
		/// Returns the first path segment, ignoring one leading separator. Example:
		/// "\Storage\My\f.txt" becomes "Storage\My\f.txt", the first backslash is at 7, so
		/// "Storage" is returned. A name with no separator after it, such as "file.txt" or "\file",
		/// gives "".
		/// </summary>
		public static string GetRootFolder(string pathName)
		{
			// The length check keeps a lone "\" intact; its separator then sits at index 0, which
			// fails the index>0 test and yields "".
			if (pathName.Length>1 && (pathName.Substring(0,1)=="\\" || pathName.Substring(0,1)=="/")) pathName = pathName.Substring(1);
			int index = pathName.Replace(@"/",@"\").IndexOf(@"\");
			if (index>0) return pathName.Substring(0,index);
			else return "";
		}
		/// <summary>
		/// Strips the last segment, counting a colon as a separator too. Example: "C:\a\b.txt" is
		/// searched as "C//a/b.txt", the last "/" is at 4, so "C:\a" is returned. A trailing
		/// separator only drops itself: "\Docs\Notes\" gives "\Docs\Notes". With no separator the
		/// input comes back unchanged.
		/// </summary>
		public static string GetDirectory(string fileName)
		{
			int index = fileName.Replace(@"\","/").Replace(":","/").LastIndexOf(@"/");
			if (index >= 0) 
			{
				// When the prefix up to the last separator is exactly two separators, as in "\\x",
				// both are kept and "\\" is returned instead of "\".
				if (fileName.Substring(0,index+1).Replace(@"\","/") == "//") {
					return fileName.Substring(0,index+1);
				} else {
					return fileName.Substring(0,index);
				}
			}
			else return fileName;
		}
		/// <summary>
		/// Example: "a\b.txt" has its dot at 3 and its folder separator at 1, so Substring(2, 1)
		/// returns "b".
		/// </summary>
		public static string GetFileNameWithoutExtension(string fileName)
		{
			int extIndex = fileName.LastIndexOf('.');
			int folderIndex = fileName.Replace(@"\","/").Replace(":","/").LastIndexOf(@"/");
			// A dot before the last separator belongs to a folder name, not an extension: in
			// "C:\dir.v2\name" the dot at 6 precedes the separator at 9, so "name" is returned
			// whole.
			if (extIndex<folderIndex) extIndex = -1;
			if (extIndex<0 && folderIndex<0) //файл без пути и без расширения
				return fileName;
			else if (extIndex>=0 && folderIndex<0) //без пути с расширением
				return fileName.Substring(0,extIndex);
			else if (extIndex<0 && folderIndex>=0) //с путем и без расширением
				return fileName.Substring(folderIndex+1);
			else //файл с путем и расширением
				return fileName.Substring(folderIndex+1,extIndex-folderIndex-1);
		}

		/// <summary>
		/// Returns true without checking anything when the device is absent or no task table is
		/// loaded.
		/// </summary>
		public static bool CheckFoldersExist()
		{
			if (frmMain.m_rapi.DevicePresent) 
			{
				if (Processing.tableTasks != null)
				{
					// Stops at the first task whose folder is missing, after logging it and
					// showing a message, and returns false.
					for (int i=0;i<Processing.tableTasks.Rows.Count;i++)
					{
						if (!Directory.Exists(Processing.tableTasks.Rows[i]["DesktopPath"].ToString()))
						{
							Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrFolderNotExists + Processing.tableTasks.Rows[i]["DesktopPath"].ToString());
							Utilities.ShowMessage(Properties.Settings.Default.label_ProductName, Properties.Settings.Default.msg_ErrFolderNotExists + Processing.tableTasks.Rows[i]["DesktopPath"].ToString());
							return false;
						}
						try
						{
							// Checks the parent of PocketPath, via GetDirectory, not PocketPath
							// itself. An exception from the device check is swallowed and that
							// task counts as present.
							if (!frmMain.m_rapi.DeviceFileExists(GetDirectory(Processing.tableTasks.Rows[i]["PocketPath"].ToString())))
							{
								Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrFolderNotExists + Processing.tableTasks.Rows[i]["PocketPath"].ToString());
								Utilities.ShowMessage(Properties.Settings.Default.label_ProductName, Properties.Settings.Default.msg_ErrFolderNotExists + Processing.tableTasks.Rows[i]["PocketPath"].ToString());
								return false;
							}
						}catch{}
					}
					return true;
				}
			}
			return true;
		}

		/// <summary>
		/// Only the device side is touched: the parent of pdaFolder is created when missing, and
		/// pcFolder is just logged.
		/// </summary>
		public static bool CopyDirToCE(string pcFolder, string pdaFolder, string writeTime)
		{
			try
			{
				if (!frmMain.m_rapi.DeviceFileExists(GetDirectory(pdaFolder)))
				{
					frmMain.m_rapi.CreateDeviceDirectory(GetDirectory(pdaFolder));
				}
				Log.AddToProtocol(2,">> "+pcFolder);
				return true;
			}
			catch (Exception ex)
			{
				Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntCopyDir + pcFolder + "=>" + pdaFolder);
				Log.AddToProtocol(0,ex.Message);
				return false;
			}
		}

		/// <summary>
		/// A writeTime that Convert.ToDateTime cannot parse throws after the folder may already
		/// have been created, so the result is false with the folder left in place.
		/// </summary>
		public static bool CopyDirFromCE(string pcFolder, string pdaFolder, string writeTime)
		{
			try
			{
				if (!Directory.Exists(pcFolder)) Directory.CreateDirectory(pcFolder);
				Directory.SetLastWriteTime(pcFolder,Convert.ToDateTime(writeTime));
				Log.AddToProtocol(2,"<< "+pdaFolder);
				return true;
			}
			catch (Exception ex)
			{
				Log.AddToProtocol(0,ex.Message);
				Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntCopyDir + pdaFolder);
				return false;
			}
		}

		/// <summary>
		/// Returns false without logging when the device is gone or desktopFile is missing.
		/// </summary>
		public static bool CopyFileToCE(string desktopFile, string pocketFile, string writeTime)
		{
			try
			{
				if (frmMain.m_rapi == null || !frmMain.m_rapi.DevicePresent) return false;
				if (!File.Exists(desktopFile)) return false;

				bool overWrite = true;
				bool isReadOnly = false;
			
				// The desktop read-only flag is remembered here so it can be put back on the
				// device copy afterwards.
				if ((File.GetAttributes(desktopFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				{
					isReadOnly = true;
				}

				try
				{
					if (frmMain.m_rapi.DeviceFileExists(pocketFile))
					{
						RAPIFileAttributes deviceFileAttributes = frmMain.m_rapi.GetDeviceFileAttributes(pocketFile);
						// A read-only file already on the device is made Normal so the overwriting
						// copy can replace it; failure here is ignored and left to the copy
						// itself.
						if ((deviceFileAttributes & RAPIFileAttributes.ReadOnly) == RAPIFileAttributes.ReadOnly) frmMain.m_rapi.SetDeviceFileAttributes(pocketFile, RAPIFileAttributes.Normal);
					}
				}
				catch{}

				frmMain.m_rapi.CopyFileToDevice(desktopFile, pocketFile, overWrite);

				//если не отменено этими событиями
				if (!Processing.flagSyncCanceled)
				{
					// The device receives the time converted to UTC, while CopyFileFromCE writes
					// the desktop time as parsed, without conversion.
					frmMain.m_rapi.SetDeviceFileTime(pocketFile, RAPIFileTime.LastWriteTime, Convert.ToDateTime(writeTime).ToUniversalTime());

					// Read-only is applied after the time is written, while the file is still
					// writable.
					if (isReadOnly) 
					{
						frmMain.m_rapi.SetDeviceFileAttributes(pocketFile, RAPIFileAttributes.ReadOnly);
					}

					Log.AddToProtocol(2,">> "+GetDirectory(pocketFile)+@"\"+Path.GetFileName(desktopFile));
					return true;
				}
				else //если отмена процесса, то удаляем неполностью скопированный файл
				{
					if (frmMain.m_rapi.DeviceFileExists(pocketFile)) 
					{
						frmMain.m_rapi.DeleteDeviceFile(pocketFile); //если не удалили - не беда (класс очищать не будем)
					}
					return false;
				}
			}
			catch
			{
				// Any failure, including a failed time parse after a successful copy, deletes
				// whatever file is at pocketFile on the device.
				Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntCopyFile + GetDirectory(pocketFile)+@"\"+Path.GetFileName(desktopFile));
				try
				{
					if (frmMain.m_rapi.DeviceFileExists(pocketFile)) frmMain.m_rapi.DeleteDeviceFile(pocketFile); //если не удалили - не беда (класс очищать не будем)
				}
				catch{}
				return false;
			}
		}

		/// <summary>
		/// Returns false without logging when pocketFile is absent on the device.
		/// </summary>
		public static bool CopyFileFromCE(string desktopFile, string pocketFile, string writeTime)
		{
			bool desktopFileExisted = File.Exists(desktopFile);
			try
			{
				if (!frmMain.m_rapi.DeviceFileExists(pocketFile)) return false;

				bool overWrite = true;
				bool isReadOnly = false;

				if (File.Exists(desktopFile)) 
				{
					if ((File.GetAttributes(desktopFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) 
					{
						// Clears read-only on the existing desktop file so the overwriting copy
						// can replace it.
						File.SetAttributes(desktopFile,FileAttributes.Normal);
					}
				}
			
				try
				{
					RAPIFileAttributes deviceFileAttributes = frmMain.m_rapi.GetDeviceFileAttributes(pocketFile);
					// If the attributes can't be read, isReadOnly stays false and the desktop copy
					// ends up writable.
					isReadOnly = (deviceFileAttributes & RAPIFileAttributes.ReadOnly) == RAPIFileAttributes.ReadOnly;
				} 
				catch {}

				frmMain.m_rapi.CopyFileFromDevice(desktopFile, pocketFile, overWrite);

				//если не отменено этими событиями
				if (!Processing.flagSyncCanceled)
				{
					File.SetLastWriteTime(desktopFile, Convert.ToDateTime(writeTime));

					if (isReadOnly) File.SetAttributes(desktopFile, FileAttributes.ReadOnly);
					
					Log.AddToProtocol(2,"<< "+GetDirectory(desktopFile)+@"\"+Path.GetFileName(pocketFile));
					return true;
				}
				else //если отмена процесса, то удаляем неполностью скопированный файл
				{
					// On cancel the desktop file is deleted whether or not it existed before this
					// call.
					if (File.Exists(desktopFile)) File.Delete(desktopFile); //если не удалили - не беда (класс очищать не будем)
					return false;
				}
			}
			catch
			{
				try
				{
					// A failure deletes desktopFile only when this call made it, so an earlier
					// copy at this path is kept.
					if (File.Exists(desktopFile) && !desktopFileExisted) File.Delete(desktopFile); //если не удалили - не беда (класс очищать не будем)
				}
				catch{}
				Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntCopyFile + GetDirectory(desktopFile)+@"\"+Path.GetFileName(pocketFile));
				return false;
			}
		}

		/// <summary>
		/// Backslashes are turned into forward slashes and the path trimmed before removal; any
		/// exception gives false and an error log line.
		/// </summary>
		public static bool DeleteDirOnCE(string dirPath)
		{
			bool deleteResult=true;
			try
			{
				frmMain.m_rapi.RemoveDeviceDirectory(dirPath.Replace(@"\","/").Trim(), true);
				Log.AddToProtocol(2,"x- "+dirPath);
			}
			catch
			{
				Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntDelFolder + dirPath);
				deleteResult=false;
			}
			return deleteResult;
		}
		/// <summary>
		/// Returns false both when the folder is absent and when deletion fails, but only the
		/// failure is logged. Directory.Delete without a recursive flag throws on a non-empty
		/// folder, which lands in the catch.
		/// </summary>
		public static bool DeleteDirOnDesktop(string dirPath)
		{
			try
			{
				if (Directory.Exists(dirPath))
				{
					Directory.Delete(dirPath);
					return true;
				}
				else return false;
			}
			catch
			{
				Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntDelFolder + dirPath);
				return false;
			}
		}

		/// <summary>
		/// Writes a log line on success; use the two-argument overload to suppress it.
		/// </summary>
		public static bool DeleteFileOnCE(string filePath)
		{
			return DeleteFileOnCE(filePath,true);
		}
		public static bool DeleteFileOnCE(string filePath, bool writeLog)
		{
			try
			{
				// A file that is already absent counts as deleted and returns true.
				if (frmMain.m_rapi.DeviceFileExists(filePath))
				{
					try
					{
						RAPIFileAttributes deviceFileAttributes = frmMain.m_rapi.GetDeviceFileAttributes(filePath);
						// Read-only is cleared first so the delete is not refused; an attribute
						// failure is ignored and the delete still attempted.
						if ((deviceFileAttributes & RAPIFileAttributes.ReadOnly) == RAPIFileAttributes.ReadOnly) frmMain.m_rapi.SetDeviceFileAttributes(filePath,RAPIFileAttributes.Normal);
					} catch {}

					frmMain.m_rapi.DeleteDeviceFile(filePath);
					if (writeLog) Log.AddToProtocol(2,"x< "+Path.GetFileName(filePath));
					return true;
				} else return true;
			}
			catch
			{
				Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntDelFile + filePath);
				return false;
			}
		}

		public static bool DeleteFileOnDesktop(string filePath)
		{
			return DeleteFileOnDesktop(filePath,true);
		}
		public static bool DeleteFileOnDesktop(string filePath, bool writeLog)
		{
			try
			{
				// A missing file returns true; read-only is cleared before the delete, as on the
				// device side.
				if (File.Exists(filePath)) 
				{
					if ((File.GetAttributes(filePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) File.SetAttributes(filePath, FileAttributes.Normal);
					File.Delete(filePath);
					if (writeLog) Log.AddToProtocol(2,"-x "+Path.GetFileName(filePath));
					return true;
				} else return true;
			}
			catch
			{
				Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrCntDelFile + filePath);
				return false;
			}
		}

		/// <summary>
		/// Appends one row per visible file in strFolderPath to tableDesktopFiles, with FileName,
		/// FileSize and LastEdited. A missing folder adds nothing and shows no message.
		/// </summary>
		public static void LoadDesktopFiles(string strFolderPath, string strMask, ref DataTable tableDesktopFiles, ref DataTable tableDesktopSubFolders)
		{
			DataRow newRow;
			DirectoryInfo tmpPc;
			try
			{
				if (Directory.Exists(strFolderPath)) 
				{
					tmpPc = new DirectoryInfo(strFolderPath);
					try
					{
						// A blank mask means every file.
						if (strMask.Trim().Length==0) strMask="*.*";
						if (Processing.flagCompareCanceled) return;
						FileInfo[] filesInfo = tmpPc.GetFiles(strMask);
						
						foreach(FileInfo fileInfo in filesInfo)
						{
							// Cancel stops the loop but keeps the rows already added.
							if (Processing.flagCompareCanceled) break;
							if ((fileInfo.Attributes & System.IO.FileAttributes.Hidden)==System.IO.FileAttributes.Hidden || 
								(fileInfo.Attributes & System.IO.FileAttributes.System)==System.IO.FileAttributes.System)
							{
								continue;
							}
							try
							{
								// Files ending in ".easync", in any letter case, are never listed.
								if (System.IO.Path.GetExtension(fileInfo.Name).Trim().ToLower() == ".easync")
								{
									continue;
								}
							}
							catch {}
							newRow = tableDesktopFiles.NewRow();
							newRow["FileName"] = fileInfo.Name;
							newRow["FileSize"] = fileInfo.Length;
							newRow["LastEdited"] = fileInfo.LastWriteTime;
							tableDesktopFiles.Rows.Add(newRow);
						}					
					}
					catch (Exception ex)
					{
						Log.AddToProtocol(0,ex.Message);
						Utilities.ShowMessage(Properties.Settings.Default.label_ProductName, ex.Message);
					}
				}
			}
			catch (Exception ex)
			{
				Log.AddToProtocol(0,ex.Message);
				Utilities.ShowMessage(Properties.Settings.Default.label_ProductName, ex.Message);
			}
		}

		/// <summary>
		/// Fills tablePocketFiles like LoadDesktopFiles does, from the device. Unlike the desktop
		/// version, a blank mask is not replaced.
		/// </summary>
		public static void LoadPocketFiles(string strFolderPath, string strMask, ref DataTable tablePocketFiles, ref DataTable tablePocketSubFolders)
		{
			DataRow newRow;
			string tmp;
			try
			{
				if (frmMain.m_rapi == null || !frmMain.m_rapi.DevicePresent) return;
				if (Processing.flagCompareCanceled) return;

				// GetDirectory drops the last segment, so strFolderPath is expected to end with a
				// separator: "\Docs\Notes\" with mask "*.txt" gives "\Docs\Notes\*.txt", while
				// "\Docs\Notes" would give "\Docs\*.txt".
				tmp = GetDirectory(strFolderPath)+@"\"+strMask;
				tmp = Utilities.CheckPath(tmp);
				FileList filesList = frmMain.m_rapi.EnumFiles(tmp, true);
				
				if (filesList != null) 
				{
					filesList.Sort();

					foreach(FileInformation fileInfo in filesList)	  
					{
						if (Processing.flagCompareCanceled) return;
						try
						{
							if (System.IO.Path.GetExtension(fileInfo.FileName).Trim().ToLower() == ".easync")
							{
								continue;
							}
						}
						catch {}
						
						// If reading the attributes fails, Sparse is kept; it carries none of the
						// Hidden, System or Directory bits, so the entry is treated as a plain
						// visible file.
						RAPIFileAttributes fileAttr = RAPIFileAttributes.Sparse;

						try
						{
							try
							{
								fileAttr = (RAPIFileAttributes) fileInfo.FileAttributes;
							}
							catch (Exception ex)
							{
								System.Diagnostics.Debug.WriteLine(ex.Message);
							}
						} 
						finally
						{
							bool isSystem = (fileAttr & RAPIFileAttributes.System) == RAPIFileAttributes.System; //исключаем с этим атрибутом ("rootfs"не виден, "_default.lnk" тоже)
						
							if ((fileAttr & RAPIFileAttributes.Hidden)!=RAPIFileAttributes.Hidden && !isSystem)
							{
								
								bool isDirectory = (fileAttr & RAPIFileAttributes.Directory) == RAPIFileAttributes.Directory;
								if (!isDirectory)
								{
									try
									{
										newRow = tablePocketFiles.NewRow();
										newRow["FileName"] = fileInfo.FileName;
										newRow["FileSize"] = fileInfo.FileSize;
										newRow["LastEdited"] = fileInfo.LastWriteTime;
										tablePocketFiles.Rows.Add(newRow);
									}
									catch 
									{
										// Setting the ref table to null is how the caller learns a
										// row could not be added. Later entries then fail on the
										// null table and each logs the same error.
										tablePocketFiles = null;
										Log.AddToProtocol(0, Properties.Settings.Default.msg_ErrFailedGetFilePoket + strFolderPath);
									}

								}
							}
						}
					}			
				}
			}
			catch (Exception ex)
			{
				// When the device has meanwhile disconnected, the exception is dropped silently.
				if (frmMain.m_rapi.DevicePresent) Utilities.ShowExceptionMessage(ex,false);
			}
		}

		/// <summary>
		/// Unlike the file listing, hidden and system folders are not skipped.
		/// </summary>
		public static void LoadDesktopFolders(string strFolderPath, ref DataTable tableDesktopSubFolders)
		{
			DataRow newRow;
			DirectoryInfo tmpPc;
			try
			{
				if (Directory.Exists(strFolderPath)) 
				{
					tmpPc = new DirectoryInfo(strFolderPath);
					try
					{
						if (Processing.flagCompareCanceled) return;
						DirectoryInfo[] DirInfo = tmpPc.GetDirectories();
						
						foreach(DirectoryInfo dirInfo in DirInfo)
						{
							if (Processing.flagCompareCanceled) break;
							newRow = tableDesktopSubFolders.NewRow();
							newRow["DirName"] = dirInfo.Name;
							newRow["LastEdited"] = dirInfo.LastWriteTime;
							tableDesktopSubFolders.Rows.Add(newRow);
						}					
					}
					catch (Exception ex)
					{
						Log.AddToProtocol(0,ex.Message);
						Utilities.ShowMessage(Properties.Settings.Default.label_ProductName,ex.Message);
					}
				}
			}
			catch (Exception ex)
			{
				Log.AddToProtocol(0,ex.Message);
				Utilities.ShowMessage(Properties.Settings.Default.label_ProductName,ex.Message);
			}
		}

		/// <summary>
		/// Lists only entries with the Directory bit, without filtering hidden or system ones, into
		/// tablePocketSubFolders.
		/// </summary>
		public static void LoadPocketFolders(string strFolderPath, ref DataTable tablePocketSubFolders)
		{
			DataRow newRow;
			string tmp;
			try
			{
				if (frmMain.m_rapi == null || !frmMain.m_rapi.DevicePresent) return;

				// As in LoadPocketFiles, the path's last segment is dropped, so a trailing
				// separator is needed to list inside that folder itself.
				tmp = GetDirectory(strFolderPath)+@"\*";
				tmp = Utilities.CheckPath(tmp);
				if (Processing.flagCompareCanceled) return;
				FileList folderList = frmMain.m_rapi.EnumFiles(tmp, true);
				
				if (folderList != null) 
				{
					folderList.Sort();
					foreach(FileInformation fileInfo in folderList)	  
					{
						if (Processing.flagCompareCanceled) return;
						RAPIFileAttributes fileAttr = RAPIFileAttributes.Sparse;
						try
						{
							fileAttr = (RAPIFileAttributes) fileInfo.FileAttributes;
						}
						catch (Exception ex)
						{
							System.Diagnostics.Debug.WriteLine(ex.Message);
						}

						bool isDirectory = (fileAttr & RAPIFileAttributes.Directory) == RAPIFileAttributes.Directory;
						if (isDirectory)
						{
							try
							{
								if (Processing.flagCompareCanceled) break;
								newRow = tablePocketSubFolders.NewRow();
								newRow["DirName"] = fileInfo.FileName;
								newRow["LastEdited"] = fileInfo.LastWriteTime;
								tablePocketSubFolders.Rows.Add(newRow);
							}
							catch 
							{
								// A failed row nulls the caller's table through ref, with no log
								// line.
								tablePocketSubFolders = null;
							}
						}
					}			
				}
			}
			catch (Exception ex)
			{
				if (frmMain.m_rapi.DevicePresent) Utilities.ShowExceptionMessage(ex,false);
			}
		}
		
		/// <summary>
		/// Returns null, so callers receive no card names.
		/// </summary>
		public static string[] GetStorageCardNames()
		{
			return null;
		}
	}
}
