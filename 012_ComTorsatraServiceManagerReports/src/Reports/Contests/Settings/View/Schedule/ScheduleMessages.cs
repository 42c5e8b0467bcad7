/*
 * Messenger payloads: one carries a newly chosen schedule period type, the other the start and
 * finish dates of a one-time schedule.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule
{
	internal class ScheduleChangedMessage
	{
		public ScheduleChangedMessage(ContestSchedulePeriod period)
		{
			this.Period = period;
		}

		public ContestSchedulePeriod Period { get; }
	}

	internal class OnlyOnceScheduleChangedMessage
	{
		public OnlyOnceScheduleChangedMessage(DateTime startDate, DateTime finishDate)
		{
			this.StartDate = startDate;
			this.FinishDate = finishDate;
		}

		public DateTime StartDate { get; }
		public DateTime FinishDate { get; }
	}
}
