/*
 * Period math for weekly schedules, built on the GetStartOfWeek and GetEndOfWeek helpers, with
 * starts truncated and ends extended to whole days. TruncatePeriod and ExtendPeriod only round to
 * the day, so a loaded weekly date keeps its weekday.
 */
using System;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
    internal class WeeklyPeriod : IPeriod
    {
        public DateTime TruncatePeriod(DateTime dateTime)
        {
            return dateTime.TruncateToDays();
        }

        public DateTime ExtendPeriod(DateTime dateTime)
        {
            return dateTime.ExtentsToDays();
        }

        public DateTime GetPeriodStart(DateTime dateTime)
        {
            return dateTime.GetStartOfWeek().TruncateToDays();
        }

        public DateTime GetNextPeriodStart(DateTime dateTime)
        {
            // The result is always seven days after the current week's start, even when the given
            // date is itself that start.
            return GetPeriodStart(dateTime).AddDays(7);
        }

        public DateTime GetPeriodEnd(DateTime dateTime)
        {
            return dateTime.GetEndOfWeek().ExtentsToDays();
        }
    }
}
