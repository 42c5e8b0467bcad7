/*
 * Hourly period rules, truncating and extending at minute precision while periods run from hour to
 * hour.
 */
using System;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
	internal class HourlyPeriod : IPeriod
	{
		public DateTime TruncatePeriod(DateTime dateTime) => dateTime.TruncateToMinutes();
		public DateTime ExtendPeriod(DateTime dateTime) => dateTime.ExtendsToMinutes();

		public DateTime GetPeriodStart(DateTime dateTime)
		{
			// An exact midnight maps to the previous hour: 10 Mar 00:00 gives 9 Mar 23:00, while
			// 10 Mar 14:30 gives 14:00.
			if (dateTime.TruncateToDays() == dateTime)
				return dateTime.AddHours(-1);

			return dateTime.TruncateToHours();
		}
		public DateTime GetNextPeriodStart(DateTime dateTime) => dateTime.TruncateToHours().AddHours(1);
		public DateTime GetPeriodEnd(DateTime dateTime) => dateTime.ExtendsToHours();
	}
}
