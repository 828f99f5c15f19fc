/*
 * Keeps one task's run schedule and works out when it should next run. Its state goes to and from
 * a DataRow: StoreObject computes the next run, may disable the schedule, writes four values to
 * their own columns and the remaining settings into ScheduleData, while RestoreObject reads both
 * back. GetNextExecuteDate first picks a date by stepping from the last run in days, weeks or
 * months until it reaches the present. It then sets the time of day from a fixed time or from a
 * repeating interval inside a daily window.
 */
using System;
using System.IO.Compression;
using System.Windows.Forms;
using System.Data;
using System.Timers;
using Microsoft.Win32;
using System.Data.SqlClient;

namespace EASYnc_Lite
{
    #region "Schedule (Class)"

    /// <summary>
    /// Settings fields keep their defaults unless RestoreObject finds a stored copy. The four
    /// NonSerialized fields are the ones StoreObject writes to separate row columns, so a formatter
    /// that honors the attribute leaves them out of ScheduleData.
    /// </summary>
    [Serializable()]
    class Schedule
    {
        /// <summary>
        /// Filled by StoreObject with the formatted next run time.
        /// </summary>
        [NonSerialized()]
        public string ScheduleName = "";

        [NonSerialized()]
        public DateTime ScheduleLastDateTimeExecute = DateTime.Now;

        /// <summary>
        /// Overwritten by StoreObject with a freshly computed value; until then it holds the
        /// initializer or the row value.
        /// </summary>
        [NonSerialized()]
        public DateTime ScheduleNextDateTimeExecute = DateTime.Now;

        [NonSerialized()]
        public bool ScheduleEnabled = true;


        public int Occurs = 0; //daily = 0 | weekly = 1 | monthly = 2
        public string ScheduleDesc = "";


        /// <summary>
        /// Days between runs in daily mode; the default branch of the Occurs switch also steps by
        /// it.
        /// </summary>
        public int DailyEvery = 1;


        /// <summary>
        /// Weeks the weekly loop jumps after each week it examines; 1 checks every week.
        /// </summary>
        public int WeeklyEvery = 1;
        public bool WeeklyMon = false;
        public bool WeeklyTue = false;
        public bool WeeklyWe = false;
        public bool WeeklyThu = false;
        public bool WeeklyFri = false;
        public bool WeeklySat = false;
        public bool WeeklySan = false;


        /// <summary>
        /// 0 picks a fixed day of the month, 1 picks the nth chosen weekday.
        /// </summary>
        public int MonthlyType = 0;
        /// <summary>
        /// One-based, and added as MonthlyDay - 1 days to the first of the month, so 31 in a 30-day
        /// month lands on the next month's first day.
        /// </summary>
        public int MonthlyDay = 1;
        public int MonthlyEvery = 1;

        /// <summary>
        /// Zero-based occurrence of the chosen weekday: 0 is the first, so the default 1 means the
        /// second.
        /// </summary>
        public int MonthlyWeek = 1;
        /// <summary>
        /// Values 0 to 6 map to Sunday through Saturday; any other value falls back to Sunday.
        /// </summary>
        public int MonthlyDayWeek = 1;
        public int MonthlyWeekEvery = 1;


        /// <summary>
        /// 0 runs once a day at DailyFreqTime, 1 repeats every DailyFreqEvery units inside the
        /// start and end window, and other values act like 0.
        /// </summary>
        public int DailyFreqType = 0;
        public DateTime DailyFreqTime = DateTime.Now;
        public int DailyFreqEvery = 1;
        /// <summary>
        /// 1 counts DailyFreqEvery in hours; any other value counts minutes.
        /// </summary>
        public int DailyFreqEveryType = 1;
        /// <summary>
        /// Only the time of day of these two bounds is read, so the default window spans the whole
        /// day from 00:00:00 to 23:59:59.
        /// </summary>
        public DateTime DailyFreqStartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        public DateTime DailyFreqEndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);


        /// <summary>
        /// A start date in the future replaces the present as the point the next run must reach.
        /// </summary>
        public DateTime DurationStartDate = DateTime.Now;

        public int DurationEndType = 1; //noEndDate = 1 | EndAfter = 0
        public DateTime DurationEndDate = DateTime.Now;


        public Schedule() { }


        public Schedule(DataRow rowSchedule)
        {
            RestoreObject(rowSchedule);
        }

        public void StoreObject(DataRow rowSchedule)
        {
            // The next run is computed first so the end-date test and the name below both use the
            // fresh value.
            ScheduleNextDateTimeExecute = GetNextExecuteDate();

            // Only end type 0 can disable: once the next run would fall after DurationEndDate the
            // schedule is turned off, and nothing in this method sets it back to true.
            if ((DurationEndType == 0) && (DurationEndDate < ScheduleNextDateTimeExecute)) ScheduleEnabled = false;
            // HH is the 24-hour clock, so a run at 14:05 is named with 14:05:00.
            ScheduleName = ScheduleNextDateTimeExecute.ToString("MMMM dd, yyyy HH:mm:ss");

            rowSchedule["ScheduleName"] = ScheduleName;
            rowSchedule["ScheduleLastDateTimeExecute"] = ScheduleLastDateTimeExecute;
            rowSchedule["ScheduleNextDateTimeExecute"] = ScheduleNextDateTimeExecute;
            rowSchedule["ScheduleEnabled"] = ScheduleEnabled;

            // The remaining settings go into the ScheduleData column through Utilities;
            // RestoreObject reads them back from the same column name.
            Utilities.StoreObject(this, rowSchedule, "ScheduleData");
        }

        public void RestoreObject(DataRow rowSchedule)
        {
            // The direct casts expect these columns to hold values of these types rather than
            // DBNull.
            ScheduleLastDateTimeExecute = (DateTime)rowSchedule["ScheduleLastDateTimeExecute"];
            ScheduleNextDateTimeExecute = (DateTime)rowSchedule["ScheduleNextDateTimeExecute"];
            ScheduleEnabled = (bool)rowSchedule["ScheduleEnabled"];

            // When nothing comes back, the settings keep their current values, which are the field
            // defaults when called from the constructor.
            Schedule schedule = (Schedule)Utilities.RestoreObject(rowSchedule, "ScheduleData");
            if (schedule != null)
            {
                ScheduleDesc = schedule.ScheduleDesc;
                Occurs = schedule.Occurs;
                DailyEvery = schedule.DailyEvery;
                WeeklyEvery = schedule.WeeklyEvery;
                WeeklyMon = schedule.WeeklyMon;
                WeeklyTue = schedule.WeeklyTue;
                WeeklyWe = schedule.WeeklyWe;
                WeeklyThu = schedule.WeeklyThu;
                WeeklyFri = schedule.WeeklyFri;
                WeeklySat = schedule.WeeklySat;
                WeeklySan = schedule.WeeklySan;
                MonthlyType = schedule.MonthlyType;
                MonthlyDay = schedule.MonthlyDay;
                MonthlyEvery = schedule.MonthlyEvery;
                MonthlyWeek = schedule.MonthlyWeek;
                MonthlyDayWeek = schedule.MonthlyDayWeek;
                MonthlyWeekEvery = schedule.MonthlyWeekEvery;
                DailyFreqType = schedule.DailyFreqType;
                DailyFreqTime = schedule.DailyFreqTime;
                DailyFreqEvery = schedule.DailyFreqEvery;
                DailyFreqEveryType = schedule.DailyFreqEveryType;
                DailyFreqStartTime = schedule.DailyFreqStartTime;
                DailyFreqEndTime = schedule.DailyFreqEndTime;
                DurationStartDate = schedule.DurationStartDate;
                DurationEndType = schedule.DurationEndType;
                DurationEndDate = schedule.DurationEndDate;
            }
        }

        /// <summary>
        /// GetNextExecuteDate counts from this value, so it must be set before StoreObject for the
        /// stored next run to move past the run just made.
        /// </summary>
        public void SetLastDateExecute()
        {
            ScheduleLastDateTimeExecute = DateTime.Now;
        }

        /// <summary>
        /// Reads the settings and the last run time but assigns no field; the result lives only in
        /// the return value.
        /// </summary>
        public DateTime GetNextExecuteDate()
        {
            DateTime schdateLast = ScheduleLastDateTimeExecute;
            // MinValue lies before any present time, so each stepping loop below runs at least
            // once.
            DateTime schdateCalc = DateTime.MinValue.Date;
            DateTime now = DateTime.Now;
            if (DurationStartDate > now) now = DurationStartDate;
            // A last run more than a year back is replaced by one month and one second before now,
            // which bounds how many steps the loops take; a last run two years old is thus stepped
            // from a month ago.
            if (schdateLast < now.AddYears(-1)) schdateLast = now.AddMonths(-1).AddSeconds(-1);
            DateTime scheduleLastTemp = schdateLast;


            switch (Occurs)
            {
                #region "Daily"

                case 0:


                    //go to next reminder after DateLast
                    while (schdateCalc < now)
                    {
                        // Example: last run on day 1 at 10:00, DailyEvery 2, now day 4 at 09:00;
                        // day 3 at 10:00 is still before now, so the loop stops on day 5, and only
                        // that date is kept later.
                        schdateCalc = scheduleLastTemp.AddDays(DailyEvery);
                        scheduleLastTemp = scheduleLastTemp.AddDays(DailyEvery);
                    }
                    // Only the daily case sets schdateLast to now, and only on a day that lies a
                    // whole number of DailyEvery steps after the last run, so on such a day the
                    // repeat-within-day branch below counts from the current time.
                    if ((DateTime.Now.Date - schdateLast.Date).Days % DailyEvery == 0) schdateLast = DateTime.Now;
                    break;
            #endregion

                #region "Weekly"

                case 1:

                    while (schdateCalc < now)
                    {
                        // DayOfWeek counts Sunday as 0, so subtracting it gives the Sunday that
                        // starts scheduleLastTemp's week.
                        schdateCalc = scheduleLastTemp.Date.AddDays(-(int)scheduleLastTemp.DayOfWeek);

                        // Ticked days are tried Sunday to Saturday, and the first one after
                        // now.Date wins. If none qualifies, schdateCalc stays on that week's
                        // Sunday and the loop moves on WeeklyEvery weeks.
                        if (WeeklySan && schdateCalc.AddDays((int)DayOfWeek.Sunday) > now.Date) schdateCalc = schdateCalc.AddDays((int)DayOfWeek.Sunday);
                        else if (WeeklyMon && schdateCalc.AddDays((int)DayOfWeek.Monday) > now.Date) schdateCalc = schdateCalc.AddDays((int)DayOfWeek.Monday);
                        else if (WeeklyTue && schdateCalc.AddDays((int)DayOfWeek.Tuesday) > now.Date) schdateCalc = schdateCalc.AddDays((int)DayOfWeek.Tuesday);
                        else if (WeeklyWe && schdateCalc.AddDays((int)DayOfWeek.Wednesday) > now.Date) schdateCalc = schdateCalc.AddDays((int)DayOfWeek.Wednesday);
                        else if (WeeklyThu && schdateCalc.AddDays((int)DayOfWeek.Thursday) > now.Date) schdateCalc = schdateCalc.AddDays((int)DayOfWeek.Thursday);
                        else if (WeeklyFri && schdateCalc.AddDays((int)DayOfWeek.Friday) > now.Date) schdateCalc = schdateCalc.AddDays((int)DayOfWeek.Friday);
                        else if (WeeklySat && schdateCalc.AddDays((int)DayOfWeek.Saturday) > now.Date) schdateCalc = schdateCalc.AddDays((int)DayOfWeek.Saturday);

                        // Steps to the Sunday WeeklyEvery weeks later, so WeeklyEvery 2 skips
                        // alternate weeks. Since a ticked day must lie after now.Date, today
                        // itself is never picked.
                        scheduleLastTemp = scheduleLastTemp.AddDays(-(int)scheduleLastTemp.DayOfWeek).AddDays(7 * WeeklyEvery);
                    }

                    break;
            #endregion

                #region "Monthly"

                case 2:
                    switch (MonthlyType)
                    {
                        case 0:
                            //go to next reminder after DateLast
                            while (schdateCalc < now)
                            {
                                // Moving back Day - 1 days gives the first of the month; the next
                                // line then adds MonthlyDay - 1, so MonthlyDay 15 yields the 15th.
                                schdateCalc = scheduleLastTemp.AddDays(1 - scheduleLastTemp.Day);
                                schdateCalc = schdateCalc.AddDays(MonthlyDay - 1);
                                // Starting the month step from the first of the month keeps
                                // AddMonths from clamping a late day such as the 31st.
                                scheduleLastTemp = scheduleLastTemp.AddDays(1 - scheduleLastTemp.Day).AddMonths(MonthlyEvery);
                            }

                            break;
                        case 1:
                            DayOfWeek dayOfWeek = DayOfWeek.Sunday;
                            switch (MonthlyDayWeek)
                            {
                                case 0: dayOfWeek = DayOfWeek.Sunday; break;
                                case 1: dayOfWeek = DayOfWeek.Monday; break;
                                case 2: dayOfWeek = DayOfWeek.Tuesday; break;
                                case 3: dayOfWeek = DayOfWeek.Wednesday; break;
                                case 4: dayOfWeek = DayOfWeek.Thursday; break;
                                case 5: dayOfWeek = DayOfWeek.Friday; break;
                                case 6: dayOfWeek = DayOfWeek.Saturday; break;
                            }

                            while (schdateCalc < now)
                            {

                                DateTime schdateMonthTemp = scheduleLastTemp.AddDays(1 - scheduleLastTemp.Day);
                                int iWeek = 0;
                                int iDay = 0;
                                // Days from the first of the month are scanned and matching
                                // weekdays counted until the count equals MonthlyWeek; MonthlyWeek
                                // 1 with MonthlyDayWeek 1 yields the second Monday. The iDay bound
                                // lets the scan cover 32 days, so a fifth occurrence the month
                                // lacks can fall in the next month.
                                while (iWeek <= MonthlyWeek && iDay <= 31)
                                {
                                    if (schdateMonthTemp.AddDays(iDay).DayOfWeek == dayOfWeek)
                                    {
                                        if (iWeek == MonthlyWeek)
                                        {
                                            schdateCalc = schdateMonthTemp.AddDays(iDay);
                                            break;
                                        }
                                        else iWeek++;
                                    }
                                    iDay++;
                                }
                                // Jumps MonthlyWeekEvery months, counted from the first of the
                                // month.
                                scheduleLastTemp = scheduleLastTemp.AddDays(1 - scheduleLastTemp.Day).AddMonths(MonthlyWeekEvery);
                            }

                            break;
                    }
                    break;
            #endregion
                default:
                    // Any other Occurs value takes a single DailyEvery step from the adjusted last
                    // run, without looping toward now.
                    schdateCalc = scheduleLastTemp.AddDays(DailyEvery);
                    break;
            }



            // The branches above only choose the day; DailyFreqType below sets the time of day.
            schdateCalc = schdateCalc.Date;

            switch (DailyFreqType)
            {
                case 0:
                    // DailyFreqTime 14:30, for instance, gives 14:30 on the chosen date.
                    schdateCalc = schdateCalc.Add(DailyFreqTime.TimeOfDay);
                    break;
                case 1:
                    //if NTimesPerDay, adding reminder time times start and end time value
                    if (DateTime.Now.TimeOfDay >= DailyFreqStartTime.TimeOfDay && DateTime.Now.TimeOfDay <= DailyFreqEndTime.TimeOfDay)
                    {
                        DateTime dateAfterAdd;

                        // When the last run was today, the next run is that run plus the interval
                        // while that stays today and within the end time. For example,
                        // DailyFreqEvery 30 with type 0 gives a run 30 minutes later. Past the end
                        // the run goes to the window start on the computed date.
                        if (schdateLast.Date == DateTime.Now.Date)
                        {
                            dateAfterAdd = schdateLast;
                            if (DailyFreqEveryType == 1) dateAfterAdd = dateAfterAdd.AddHours(DailyFreqEvery);
                            else dateAfterAdd = dateAfterAdd.AddMinutes(DailyFreqEvery);
                            if (dateAfterAdd.Date == DateTime.Now.Date && dateAfterAdd.TimeOfDay <= DailyFreqEndTime.TimeOfDay)
                            {
                                // This replaces the chosen date with today, since dateAfterAdd was
                                // checked to fall today.
                                schdateCalc = dateAfterAdd;
                            }
                            else
                            {
                                schdateCalc = schdateCalc.Add(DailyFreqStartTime.TimeOfDay);
                            }
                        }
                        else
                        {
                            // With no run earlier today, the run goes to the window start on the
                            // chosen date.
                            schdateCalc = schdateCalc.Add(DailyFreqStartTime.TimeOfDay);
                        }


                    }
                    else
                    {
                        // Outside the window the time is likewise the window start on the chosen
                        // date.
                        schdateCalc = schdateCalc.Add(DailyFreqStartTime.TimeOfDay);
                    }
                    break;
                default:
                    schdateCalc = schdateCalc.Add(DailyFreqTime.TimeOfDay);
                    break;
            }

            return schdateCalc;
        }
    }
    #endregion
}
