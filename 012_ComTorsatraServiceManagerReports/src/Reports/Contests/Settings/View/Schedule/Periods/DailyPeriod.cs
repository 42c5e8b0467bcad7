/*
 * Daily period rules: a period starts at the truncated day and the next one a day later, and start
 * and end use the same helpers as truncate and extend.
 */
using System;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
	internal class DailyPeriod : IPeriod
	{
		public DateTime TruncatePeriod(DateTime dateTime) => dateTime.TruncateToDays();
		public DateTime ExtendPeriod(DateTime dateTime) => dateTime.ExtentsToDays();

		public DateTime GetPeriodStart(DateTime dateTime) => dateTime.TruncateToDays();
		public DateTime GetNextPeriodStart(DateTime dateTime) => GetPeriodStart(dateTime).AddDays(1);
		public DateTime GetPeriodEnd(DateTime dateTime) => dateTime.ExtentsToDays();
	}
}
