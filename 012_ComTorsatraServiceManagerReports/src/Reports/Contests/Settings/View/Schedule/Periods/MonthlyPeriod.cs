/*
 * Monthly period rules: 15 Mar maps to a period starting 1 Mar, the next starting 1 Apr, and an
 * end at the close of the last day of March.
 */
using System;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
	internal class MonthlyPeriod : IPeriod
	{
		public DateTime TruncatePeriod(DateTime dateTime) => dateTime.GetStartOfMonth();
		public DateTime ExtendPeriod(DateTime dateTime) => dateTime.GetEndOfMonth().ExtentsToDays();
		public DateTime GetPeriodStart(DateTime dateTime) => dateTime.GetStartOfMonth();
		public DateTime GetNextPeriodStart(DateTime dateTime) => GetPeriodStart(dateTime).AddMonths(1);
		public DateTime GetPeriodEnd(DateTime dateTime) => dateTime.GetEndOfMonth().ExtentsToDays();
	}
}
