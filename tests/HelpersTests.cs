/*
 * Checks the shared helpers. CheckPath must turn both kinds of separator into one backslash form.
 * A Schedule must survive StoreObject and RestoreObject, and an empty or unreadable cell must give
 * null. Profiles written to a file must come back with their tasks.
 */
using System;
using System.Data;
using System.IO;
using EASYnc_Lite;
using Xunit;

namespace EASYnc_Lite.Tests
{
    public class HelpersTests : SyncTestBase
    {
        [Fact]
        public void CheckPathGivesOneFormForBothSeparators()
        {
            // In this C# string the input is /A/B\\*.txt: the forward slashes become backslashes
            // and the doubled backslash becomes one.
            Assert.Equal(@"\A\B\*.txt", Utilities.CheckPath("/A/B\\\\*.txt"));
            Assert.Equal(@"\A\B\*.txt", Utilities.CheckPath(@"\A\B\*.txt"));
            // A trailing separator is kept, so a folder path still ends with a backslash.
            Assert.Equal(@"\TMP\W\", Utilities.CheckPath("/TMP/W" + "\\"));
        }

        [Fact]
        public void StoredScheduleComesBackAndAnEmptyCellGivesNull()
        {
            DataRow row = Processing.tableTasks.NewRow();
            // The new row's ScheduleData cell is empty, and RestoreObject gives null instead of
            // throwing.
            Assert.Null(Utilities.RestoreObject(row, "ScheduleData"));

            Schedule schedule = new Schedule();
            schedule.Occurs = 2;
            schedule.MonthlyDay = 17;
            Utilities.StoreObject(schedule, row, "ScheduleData");
            Schedule restored = (Schedule)Utilities.RestoreObject(row, "ScheduleData");

            Assert.Equal(2, restored.Occurs);
            Assert.Equal(17, restored.MonthlyDay);
            row["ScheduleData"] = new byte[] { 1, 2, 3 };
            // Three bytes that are not a stored object also give null.
            Assert.Null(Utilities.RestoreObject(row, "ScheduleData"));
        }

        [Fact]
        public void ExportedProfilesImportWithTheirTasks()
        {
            Profiles.ProfilesObject.ReadProfiles();
            AddTask(Profiles.ProfilesObject.GetProfile("Home"), "1", "\\Home\\*.*");
            AddTask(Profiles.ProfilesObject.GetProfile("Work"), "3", "\\Work\\*.*");
            string file = Path.Combine(root, "backup_easync.prf");

            Profiles.ProfilesObject.WriteProfiles(file);
            Profiles restored = new Profiles();
            restored.ReadProfiles(file);
            Profiles.ProfilesObject = restored;
            // Activating a profile makes its task table the current Processing.tableTasks, named
            // LinkedFolders_ followed by the profile name.
            Profiles.ActivateProfile("Work");

            Assert.Equal(2, Profiles.tableProfiles.Select("Name='Home' OR Name='Work'").Length);
            Assert.Equal("LinkedFolders_Work", Processing.tableTasks.TableName);
            Assert.Equal("\\Work\\*.*", Processing.tableTasks.Rows[0]["PocketPath"]);
            // Each profile read back keeps only its own task.
            Assert.Single(restored.GetProfile("Home").Rows);
        }
    }
}
