/*
 * Builds the start hint: unless no new contest can run, RunFromDate is the schedule start, or the
 * next period after an active contest that outlasts it, and RunToDate is the end of the period
 * holding that start, or holding Now if the start is already past, cut at the disable date when
 * disabling is on.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Hint
{
	internal class StartHintViewModel : HintViewModel
	{
		public StartHintViewModel(TimeZoneViewModel timeZoneViewModel, ContestSchedulePeriod scheduleType, IPeriod period)
			: base(timeZoneViewModel, scheduleType, period)
		{
		}

		protected override void UpdateRunPeriodHint()
		{
			base.UpdateRunPeriodHint();

			if (NoNewContest)
				return;

			var runFromTmp = HasActiveContest && ScheduleStartDate < ActiveContestFinishDate.DateTime
				 ? period.GetNextPeriodStart(ActiveContestFinishDate.DateTime) : ScheduleStartDate;
			RunFromDate.DateTime = runFromTmp;

			var now = TimeZoneViewModel.SelectedTimeZoneItem.Now;
			var runFromTmp2 = runFromTmp < now ? now : runFromTmp;
			var runToTmp = period.GetPeriodEnd(runFromTmp2);
			RunToDate.DateTime = DisableSchedule && DisableScheduleDate < runToTmp ? DisableScheduleDate : runToTmp;
		}
	}
}
