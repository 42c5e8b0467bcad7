/*
 * Yearly schedule editor: the base periodical logic and validation driven by YearlyPeriod, with no
 * extra rules.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
    internal class YearlyViewModel : PeriodicalViewModel
    {
        public YearlyViewModel(TimeZoneViewModel timeZoneViewModel) : base(timeZoneViewModel,
            ContestSchedulePeriod.Yearly, new YearlyPeriod())
        {
        }
    }
}
