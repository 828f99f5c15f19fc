/*
 * Keeps synchronisation profiles in one DataSet: a "Profiles" table that lists profile names, plus
 * one "LinkedFolders_<name>" table per profile that holds folder pairs and their sync settings.
 * The static ProfilesObject is built when the class is first used. InitProfile reads the XML file
 * and then publishes the profile list and the active profile's table through the shared statics
 * tableProfiles and Processing.tableTasks. LoadProfile saves first and then switches to the
 * profile named after the connected device. ResultFile and ComparedStamp hold per-file records
 * that are serialized into a row's SyncData column and looked up by path and name.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using EASYnc_Lite.Properties;

namespace EASYnc_Lite
{
    public class Profiles
    {
        /// <summary>
        /// Holds every table that WriteProfiles saves; it starts empty, and the constructor adds
        /// the "Profiles" table.
        /// </summary>
        public System.Data.DataSet DataSetProfiles = new System.Data.DataSet("Profiles");
        /// <summary>
        /// Shared by all instances: each call to CreateProfileList that has to build the table
        /// points this at the new table, and InitProfile and ActivateProfile reassign it.
        /// GetProfile relies on it not being null.
        /// </summary>
        public static System.Data.DataTable tableProfiles;
        public static string tableProfiles_XMLFile = Application.StartupPath + "\\" + Settings.Default.file_Profiles;
        /// <summary>
        /// Preferred location, a per-user file under the ApplicationData folder; the file beside
        /// the executable is used only as a fallback.
        /// </summary>
        public static string tableProfiles_XMLFileUser = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Easy Sync\" + Settings.Default.file_Profiles;
        /// <summary>
        /// Creating this instance runs CreateProfileList, so tableProfiles is set before any static
        /// method runs.
        /// </summary>
        public static Profiles ProfilesObject = new Profiles();
        /// <summary>
        /// Device name of the active profile; the empty string maps to the "default" profile.
        /// </summary>
        public static string currentDeviceProfile = "";
        /// <summary>
        /// Becomes true on the first read attempt, even when no file exists; WriteProfiles does
        /// nothing until then, so an empty set cannot overwrite a saved file.
        /// </summary>
        private bool isInitialize = false;

        public Profiles()
        {
            CreateProfileList();
        }

        public void ReadProfiles()
        {
            // Lookup order is the user file, then the application folder. If neither exists, the
            // user path is passed on, and the read only sets isInitialize.
            string file = "";
            if (File.Exists(tableProfiles_XMLFileUser))
                file = tableProfiles_XMLFileUser;
            else if (File.Exists(tableProfiles_XMLFile))
                file = tableProfiles_XMLFile;
            else
                file = tableProfiles_XMLFileUser;
            ReadProfiles(file);
        }

        public void ReadProfiles(string file)
        {
            // Set before the existence check, so a first run with no file still allows later
            // saves.
            isInitialize = true;
            // Scratch set used only to learn which profile tables the file contains.
            DataSet ds = new DataSet("Profiles");

            if (File.Exists(file))
            {
                try
                {
                    ds.ReadXml(file);
                    foreach (DataTable tableProfileFolders in ds.Tables)
                    {
                        // Case-insensitive prefix test; Math.Min keeps Substring in range for
                        // short names. For example, "Profiles" (8 characters) is compared whole
                        // and fails, while "linkedfolders_PDA1" matches.
                        if (tableProfileFolders.TableName.ToLower().Substring(0, Math.Min(tableProfileFolders.TableName.Length, "LinkedFolders_".Length)) == "LinkedFolders_".ToLower())
                            if (DataSetProfiles.Tables[tableProfileFolders.TableName] == null)
                            {
                                // Pre-creating each profile table with its full schema makes the
                                // next ReadXml load rows into the typed columns defined in
                                // AddProfileTable, rather than into a schema inferred from the
                                // XML.
                                AddProfileTable(tableProfileFolders.TableName);
                            }
                    }

                    // Second read, this time into the real DataSet, now that the tables it needs
                    // exist.
                    DataSetProfiles.ReadXml(file);
                }
                catch
                {
                    // A failure in either read is logged and shown to the user; any tables created
                    // before the failure stay in place.
                    Log.AddToProtocol(0, Settings.Default.txt_ErrCntReadProfiles);
                    Utilities.ShowMessage("" + Application.ProductName + " " + Application.ProductVersion, Settings.Default.txt_ErrCntReadProfiles);
                }
            }
        }

        public void WriteProfiles()
        {
            try
            {
                if (isInitialize == true)
                {
                    // If the folder cannot be created, the error is ignored here, and the check
                    // below falls back to the application folder.
                    if (!Directory.Exists(Path.GetDirectoryName(tableProfiles_XMLFileUser)))
                    {
                        try
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(tableProfiles_XMLFileUser));
                        }
                        catch { }
                    }

                    if (Directory.Exists(Path.GetDirectoryName(tableProfiles_XMLFileUser)))
                        WriteProfiles(tableProfiles_XMLFileUser);
                    else
                        WriteProfiles(tableProfiles_XMLFile);
                }
            }
            catch (Exception err)
            {
                Log.AddToProtocol(0, err.Message);
                Utilities.ShowMessage(Application.ProductName, err.Message);
            }
        }

        public void WriteProfiles(string file)
        {
            // Only data is written, with no schema, which is why ReadProfiles rebuilds the tables
            // before loading.
            DataSetProfiles.WriteXml(file);
        }

        public System.Data.DataTable GetProfileList()
        {
            // Rebuilds the list table if it was removed, so callers never get null.
            if (DataSetProfiles.Tables["Profiles"] == null)
                CreateProfileList();
            return DataSetProfiles.Tables["Profiles"];
        }

        public void CreateProfileList()
        {
            if (DataSetProfiles.Tables["Profiles"] == null)
            {
                tableProfiles = new System.Data.DataTable("Profiles");

                System.Data.DataColumn column;

                column = new System.Data.DataColumn();
                // Auto-incremented Double ID that serves as the single primary-key column.
                column.DataType = System.Type.GetType("System.Double");
                column.ColumnName = "ID";
                column.AutoIncrement = true;
                column.Unique = true;
                tableProfiles.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Name";
                column.DefaultValue = "";
                tableProfiles.Columns.Add(column);

                System.Data.DataColumn[] PrimaryKeyColumns = new System.Data.DataColumn[1];
                PrimaryKeyColumns[0] = tableProfiles.Columns["ID"];
                tableProfiles.PrimaryKey = PrimaryKeyColumns;

                DataSetProfiles.Tables.Add(tableProfiles);
            }
        }

        public System.Data.DataTable GetProfile(string profileName)
        {
            // A null or empty name means "default"; the table name carries the prefix, while the
            // list row stores the bare name.
            string realName = "LinkedFolders_" + (string.IsNullOrEmpty(profileName) ? "default" : profileName);
            string profile = (string.IsNullOrEmpty(profileName) ? "default" : profileName);

            // profile is never empty at this point, so a list entry is always ensured.
            if (!string.IsNullOrEmpty(profile))
            {
                // Single quotes are doubled so a name such as O'Brien works as a literal in the
                // Select filter.
                DataRow[] rows = tableProfiles.Select("Name='" + profile.Trim().Replace("'", "''") + "'");
                if (rows.Length == 0)
                {
                    DataRow row = tableProfiles.NewRow();
                    row["Name"] = profile;
                    tableProfiles.Rows.Add(row);
                }
            }

            // Creates a missing profile table with the standard schema.
            if (DataSetProfiles.Tables[realName] == null)
                AddProfile(profileName);

            System.Data.DataTable table = DataSetProfiles.Tables[realName];

            foreach (DataRow row in table.Rows)
            {
                Object val = null;
                // Converts textual SyncMethod values, either English or Russian labels and
                // compared case-insensitively, to numeric codes: copy to PC becomes 2, move to PC
                // 22, copy to device 3, move to device 32, synchronize 1.
                if ((row["SyncMethod"]).ToString().ToUpper() == "Copy to PC".ToUpper() || (row["SyncMethod"]).ToString().ToUpper() == "Копировать на компьютер".ToUpper())
                    row["SyncMethod"] = "2";
                else if ((row["SyncMethod"]).ToString().ToUpper() == "Move to PC".ToUpper() || (row["SyncMethod"]).ToString().ToUpper() == "Переместить на компьютер".ToUpper())
                    row["SyncMethod"] = "22";
                else if ((row["SyncMethod"]).ToString().ToUpper() == "Copy to device".ToUpper() || (row["SyncMethod"]).ToString().ToUpper() == "Копировать на устройство".ToUpper())
                    row["SyncMethod"] = "3";
                else if ((row["SyncMethod"]).ToString().ToUpper() == "Move to device".ToUpper() || (row["SyncMethod"]).ToString().ToUpper() == "Переместить на устройство".ToUpper())
                    row["SyncMethod"] = "32";
                else if ((row["SyncMethod"]).ToString().ToUpper() == "Synchronize".ToUpper() || (row["SyncMethod"]).ToString().ToUpper() == "Синхронизировать".ToUpper())
                    row["SyncMethod"] = "1";
                try
                {
                    // Any value still not parsable as an integer is reset to "1". For example,
                    // "abc" becomes "1", while "22" passes unchanged.
                    Convert.ToInt32(row["SyncMethod"].ToString());
                }
                catch
                {
                    row["SyncMethod"] = "1";
                }

                // Empty cells are refilled with the column default; DBNull prints as an empty
                // string, so a missing Recursive becomes true. Columns with no default, such as
                // SyncData, just get DBNull again.
                foreach (DataColumn column in table.Columns)
                {
                    val = row[column.ColumnName];
                    if ((val == null || val.ToString().Length == 0))
                        if (column.DefaultValue != null)
                            row[column.ColumnName] = column.DefaultValue;
                }
            }

            return table;
        }

        public void DeleteProfile(string profileName)
        {
            // Removes only the folder table; the name's row in the Profiles list is left in place.
            profileName = "LinkedFolders_" + (string.IsNullOrEmpty(profileName) ? "default" : profileName);

            if (DataSetProfiles.Tables[profileName] != null)
                DataSetProfiles.Tables.Remove(profileName);
        }

        public void RenameProfile(string profileNameOld, string profileName)
        {
            string realnameOld = "LinkedFolders_" + (string.IsNullOrEmpty(profileNameOld) ? "default" : profileNameOld);
            string realName = "LinkedFolders_" + (string.IsNullOrEmpty(profileName) ? "default" : profileName);

            // Acts only when the old table exists and the names differ. Any existing table under
            // the new name is discarded so the rename cannot clash. The Profiles list rows are not
            // renamed.
            if (DataSetProfiles.Tables[realnameOld] != null && realnameOld != realName)
            {
                if (DataSetProfiles.Tables[realName] != null)
                    DataSetProfiles.Tables.Remove(realName);
                DataSetProfiles.Tables[realnameOld].TableName = realName;
            }
        }

        public void AddProfile(string profileName)
        {
            // Same name mapping as GetProfile, so empty maps to "LinkedFolders_default".
            string realName = "LinkedFolders_" + (string.IsNullOrEmpty(profileName) ? "default" : profileName);

            AddProfileTable(realName);
        }

        private void AddProfileTable(string realName)
        {
            // Does nothing if the table already exists, which is what keeps ReadProfiles and
            // GetProfile from creating duplicates.
            if (DataSetProfiles.Tables[realName] == null)
            {
                System.Data.DataTable table = new System.Data.DataTable(realName);

                System.Data.DataColumn column;

                column = new System.Data.DataColumn("ID", System.Type.GetType("System.Double"));
                column.AutoIncrement = true;
                column.Unique = true;
                table.Columns.Add(column);

                column = new System.Data.DataColumn("DesktopPath", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                table.Columns.Add(column);

                column = new System.Data.DataColumn("PocketPath", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                table.Columns.Add(column);

                // Stored as text holding a numeric code; GetProfile normalises old label values
                // into this form.
                column = new System.Data.DataColumn("SyncMethod", System.Type.GetType("System.String"));
                column.DefaultValue = "1";
                table.Columns.Add(column);

                column = new System.Data.DataColumn("Files", System.Type.GetType("System.Int64"));
                column.DefaultValue = 0;
                table.Columns.Add(column);

                column = new System.Data.DataColumn("Kbytes", System.Type.GetType("System.Int64"));
                column.DefaultValue = 0;
                table.Columns.Add(column);

                column = new System.Data.DataColumn("SyncMask", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                table.Columns.Add(column);

                column = new System.Data.DataColumn("Name", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                table.Columns.Add(column);

                column = new System.Data.DataColumn("Recursive", System.Type.GetType("System.Boolean"));
                column.DefaultValue = true;
                table.Columns.Add(column);

                column = new System.Data.DataColumn("ToDo", System.Type.GetType("System.Boolean"));
                column.DefaultValue = true;
                table.Columns.Add(column);

                column = new System.Data.DataColumn("ScheduleName", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                table.Columns.Add(column);

                column = new System.Data.DataColumn("ScheduleLastDateTimeExecute", System.Type.GetType("System.DateTime"));
                column.DefaultValue = DateTime.MinValue;
                table.Columns.Add(column);

                column = new System.Data.DataColumn("ScheduleNextDateTimeExecute", System.Type.GetType("System.DateTime"));
                column.DefaultValue = DateTime.MinValue;
                table.Columns.Add(column);

                column = new System.Data.DataColumn("ScheduleEnabled", System.Type.GetType("System.Boolean"));
                column.DefaultValue = false;
                table.Columns.Add(column);

                // Binary column with no default, so GetProfile's fill step leaves it DBNull.
                column = new System.Data.DataColumn("ScheduleData", System.Type.GetType("System.Byte[]"));
                table.Columns.Add(column);

                column = new System.Data.DataColumn("LaunchCondition", System.Type.GetType("System.Int64"));
                column.DefaultValue = 0;
                table.Columns.Add(column);

                column = new System.Data.DataColumn("Status", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                table.Columns.Add(column);

                // Receives the serialized ComparedStamp through Utilities.StoreObject.
                column = new System.Data.DataColumn("SyncData", System.Type.GetType("System.Byte[]"));
                table.Columns.Add(column);

                column = new System.Data.DataColumn("PocketIsCard", System.Type.GetType("System.Int32"));
                column.DefaultValue = 0;
                table.Columns.Add(column);

                column = new System.Data.DataColumn("ConfirmDelete", System.Type.GetType("System.Int32"));
                column.DefaultValue = 0;
                table.Columns.Add(column);

                // ID is the primary key, so rows loaded from XML with a duplicate ID are rejected
                // by the table.
                System.Data.DataColumn[] PrimaryKeyColumns = new System.Data.DataColumn[1];
                PrimaryKeyColumns[0] = table.Columns["ID"];
                table.PrimaryKey = PrimaryKeyColumns;

                DataSetProfiles.Tables.Add(table);
            }
        }

        public static void InitProfile()
        {
            // Reading first means the list and profile lookups below see the loaded tables, not
            // fresh empty ones.
            ProfilesObject.ReadProfiles();
            tableProfiles = ProfilesObject.GetProfileList();
            // At startup currentDeviceProfile is empty, so the "default" profile becomes the task
            // table.
            Processing.tableTasks = ProfilesObject.GetProfile(currentDeviceProfile);

            Log.AddToProtocol(2, Settings.Default.msg_ProfileLoaded);
        }

        public static void SaveProfile()
        {
            ProfilesObject.WriteProfiles();
        }

        public static void LoadProfile()
        {
            // Saves pending edits to the current profile before switching away from it.
            SaveProfile();

            // Each device gets its own profile, keyed by the name reported by
            // frmMain.m_rapi.GetDeviceName().
            currentDeviceProfile = frmMain.m_rapi.GetDeviceName();
            ActivateProfile(currentDeviceProfile);
        }

        /// <summary>
        /// Switches profiles without saving; the caller decides whether SaveProfile runs first.
        /// </summary>
        public static void ActivateProfile(string deviceProfile)
        {
            currentDeviceProfile = deviceProfile;

            tableProfiles = ProfilesObject.GetProfileList();
            Processing.tableTasks = ProfilesObject.GetProfile(currentDeviceProfile);
        }
    }

    [Serializable]
    public class ResultFile
    {
        /// <summary>
        /// Identifies a file by device-side path, desktop path and name; the field names are used
        /// as they stand.
        /// </summary>
        public string poketPath = "";
        public string desktopPath = "";
        public string fileName = "";
        public DateTime fileDate = DateTime.MinValue;
    }

    [Serializable]
    public class ComparedStamp
    {
        /// <summary>
        /// Holds ResultFile entries; serialization stores the whole object, list included.
        /// </summary>
        public ArrayList resultList = new ArrayList();

        public void StoreObject(System.Data.DataRow row)
        {
            Utilities.StoreObject(this, row, "SyncData");
        }

        public void RestoreObject(System.Data.DataRow row)
        {
            // When nothing is restored, the current list is kept. Otherwise it is replaced by a
            // shallow copy of the stored list.
            ComparedStamp obj = (ComparedStamp)Utilities.RestoreObject(row, "SyncData");
            if (obj != null)
            {
                resultList = (ArrayList)obj.resultList.Clone();
            }
        }

        public ResultFile GetFileStamp(string poketPath, string desktopPath, string fileName)
        {
            foreach (ResultFile resFile in resultList)
            {
                // The match ignores case and surrounding spaces on all three fields; the first
                // match in list order is returned.
                if ((poketPath.ToUpper().Trim() == resFile.poketPath.ToUpper().Trim() &&
                    desktopPath.ToUpper().Trim() == resFile.desktopPath.ToUpper().Trim() && 
                    fileName.ToUpper().Trim() == resFile.fileName.ToUpper().Trim()))
                    return resFile;
            }
            // Returns null when no stored entry matches, so callers must check before use.
            return null;
        }
    }
}
