/*
 * Monthly schedule editor that adds nothing to the shared periodical behavior beyond the monthly
 * period rules.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
	internal class MonthlyViewModel : PeriodicalViewModel
	{
		public MonthlyViewModel(TimeZoneViewModel timeZoneViewModel)
			: base(timeZoneViewModel, ContestSchedulePeriod.Monthly, new MonthlyPeriod())
		{
		}
	}
}
