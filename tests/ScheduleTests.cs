/*
 * Checks how Schedule works out its next run from a last-run time and its daily, weekly or monthly
 * settings, and how frmSchedule and StoreObject write a schedule into a task row. Expected dates
 * are built from DateTime.Today so the tests hold on any day. The assertions treat Occurs 0 as
 * daily, 1 as weekly and 2 as monthly.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EASYnc_Lite;
using EASYnc_Lite.Properties;
using Xunit;

namespace EASYnc_Lite.Tests
{
    public class ScheduleTests : SyncTestBase
    {
        /// <summary>
        /// Only the time of day matters here; the date part is never compared.
        /// </summary>
        private static readonly DateTime at1405 = new DateTime(2000, 1, 1, 14, 5, 0);

        private static Schedule NewSchedule(int occurs)
        {
            Schedule schedule = new Schedule();
            schedule.Occurs = occurs;
            // Because the last run is set to now, every expected date is tomorrow or later, even
            // when 14:05 today is still ahead.
            schedule.ScheduleLastDateTimeExecute = DateTime.Now;
            schedule.DailyFreqTime = at1405;
            return schedule;
        }

        [Fact]
        public void DailyRunsTheNextDayAtItsTime()
        {
            Assert.Equal(DateTime.Today.AddDays(1).AddHours(14).AddMinutes(5), NewSchedule(0).GetNextExecuteDate());
        }

        [Fact]
        public void WeeklyRunsOnTheNextTickedDay()
        {
            Schedule schedule = NewSchedule(1);
            schedule.WeeklyMon = true;
            schedule.WeeklyFri = true;
            // The search starts tomorrow, so if today is Friday the result is the following
            // Monday, three days on.
            DateTime expected = DateTime.Today.AddDays(1);
            while (expected.DayOfWeek != DayOfWeek.Monday && expected.DayOfWeek != DayOfWeek.Friday)
                expected = expected.AddDays(1);

            Assert.Equal(expected.Add(at1405.TimeOfDay), schedule.GetNextExecuteDate());

            // Every two weeks on Sunday: this week's Sunday is past, so the run is two weeks on.
            schedule = NewSchedule(1);
            schedule.WeeklyEvery = 2;
            schedule.WeeklySan = true;
            // DayOfWeek numbers Sunday as 0, so adding 14 minus today's number lands on the Sunday
            // two weeks after this week's. On a Wednesday that is 11 days on; on a Sunday it is
            // 14.
            Assert.Equal(DateTime.Today.AddDays(14 - (int)DateTime.Today.DayOfWeek).Add(at1405.TimeOfDay), schedule.GetNextExecuteDate());
        }

        [Fact]
        public void RepeatWithinTheDayKeepsToRunDaysAndTheWindow()
        {
            // Every two days, last run yesterday: today is no run day, so the window opens tomorrow.
            Schedule schedule = NewSchedule(0);
            schedule.DailyEvery = 2;
            schedule.DailyFreqType = 1;
            schedule.DailyFreqEveryType = 0;
            schedule.ScheduleLastDateTimeExecute = DateTime.Now.AddDays(-1);
            // The expected value has no time of day, so the window starts at midnight.
            Assert.Equal(DateTime.Today.AddDays(1), schedule.GetNextExecuteDate());

            // An hour on would pass the window's end, so the next run is at tomorrow's window start.
            schedule = NewSchedule(0);
            schedule.DailyFreqType = 1;
            schedule.DailyFreqEndTime = DateTime.Now.AddMinutes(30);
            Assert.Equal(DateTime.Today.AddDays(1), schedule.GetNextExecuteDate());
        }

        [Fact]
        public void MonthlyRunsOnItsDay()
        {
            Schedule schedule = NewSchedule(2);
            schedule.MonthlyDay = 15;
            // Going back to the 1st and then forward 14 days gives the 15th. From the 15th onward
            // today counts as past, so on 20 March the run falls on 15 April.
            DateTime expected = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddDays(14);
            if (DateTime.Today.Day >= 15) expected = expected.AddMonths(1);

            Assert.Equal(expected.Add(at1405.TimeOfDay), schedule.GetNextExecuteDate());
        }

        [Fact]
        public void MonthlySecondWeekdayPickedInTheDialogRunsOnThatWeekday()
        {
            DataRow row = Processing.tableTasks.NewRow();
            DateTime lastRun = DateTime.Now.AddDays(-1);
            row["ScheduleLastDateTimeExecute"] = lastRun;
            frmSchedule form = new frmSchedule(row);
            // The form's radios and combos are fetched by their names as strings.
            Control<RadioButton>(form, "radioMonthly").Checked = true;
            Control<RadioButton>(form, "radioButtonThe").Checked = true;
            // Index 1 is the second entry; the later check for days 8 to 14 is what pins the run
            // to the second week.
            Control<ComboBox>(form, "comboBoxThe").SelectedIndex = 1;
            ComboBox weekdays = Control<ComboBox>(form, "comboBoxTheM");
            // The weekday is found by its localized text rather than a fixed index, so the list's
            // order does not matter.
            weekdays.SelectedIndex = weekdays.Items.IndexOf(Settings.Default.frmSchedule_ItemMonday);

            form.WriteDataToSource();
            DateTime next = (DateTime)row["ScheduleNextDateTimeExecute"];

            Assert.Equal(DayOfWeek.Monday, next.DayOfWeek);
            Assert.InRange(next.Day, 8, 14);
            // Saving the dialog computes the next run but leaves the last run unchanged.
            Assert.Equal(lastRun, row["ScheduleLastDateTimeExecute"]);
        }

        [Fact]
        public void ScheduleNameShowsAnAfternoonRunOnTheTwentyFourHourClock()
        {
            DataRow row = Processing.tableTasks.NewRow();

            NewSchedule(0).StoreObject(row);

            // StoreObject builds the display name, and a 14:05 run must show as 14:05:00 rather
            // than in 12-hour form.
            Assert.EndsWith(" 14:05:00", row["ScheduleName"].ToString());
        }
    }
}
