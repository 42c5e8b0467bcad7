/*
 * Period math for yearly schedules, built on the start-of-year and end-of-year helpers. Unlike the
 * weekly rules, truncation and extension snap loaded dates to the year's bounds, so TruncatePeriod
 * and GetPeriodStart return the same value.
 */
using System;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
    internal class YearlyPeriod : IPeriod
    {
        public DateTime TruncatePeriod(DateTime dateTime)
        {
            return dateTime.GetStartOfYear();
        }

        public DateTime ExtendPeriod(DateTime dateTime)
        {
            return dateTime.GetEndOfYear().ExtentsToDays();
        }

        public DateTime GetPeriodStart(DateTime dateTime)
        {
            return dateTime.GetStartOfYear();
        }

        public DateTime GetNextPeriodStart(DateTime dateTime)
        {
            // Any date maps to the start of its year, and the next start lies one calendar year
            // later.
            return GetPeriodStart(dateTime).AddYears(1);
        }

        public DateTime GetPeriodEnd(DateTime dateTime)
        {
            return dateTime.GetEndOfYear().ExtentsToDays();
        }
    }
}
