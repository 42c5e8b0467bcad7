/*
 * Builds the run-period hint for a schedule being disabled: when disabling still leaves room for a
 * new contest, the range runs from the start of the period holding the disable date, never before
 * the schedule start, to the disable date.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Hint
{
	internal class DisableHintViewModel : HintViewModel
	{
		public DisableHintViewModel(TimeZoneViewModel timeZoneViewModel, ContestSchedulePeriod scheduleType, IPeriod period)
			: base(timeZoneViewModel, scheduleType, period)
		{
		}

		protected override void UpdateRunPeriodHint()
		{
			base.UpdateRunPeriodHint();

			if (!DisableSchedule || NoNewContest)
				return;

			var runFromTmp = period.GetPeriodStart(DisableScheduleDate);
			RunFromDate.DateTime = runFromTmp > ScheduleStartDate ? runFromTmp : ScheduleStartDate;
			RunToDate.DateTime = DisableScheduleDate;
		}
	}
}
