/*
 * Contract for period arithmetic on DateTime: truncating and extending a value, and finding the
 * start, next start and end of its period.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
    internal interface IPeriod
    {
        DateTime TruncatePeriod(DateTime dateTime);
        DateTime ExtendPeriod(DateTime dateTime);
        DateTime GetPeriodStart(DateTime dateTime);
        DateTime GetNextPeriodStart(DateTime dateTime);
        DateTime GetPeriodEnd(DateTime dateTime);
    }
}
