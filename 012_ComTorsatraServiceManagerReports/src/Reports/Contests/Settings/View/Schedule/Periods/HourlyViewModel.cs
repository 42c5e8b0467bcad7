/*
 * Hourly schedule editor that overrides the disable-date checks with a one-minute margin and adds
 * warnings for contests cut short of a full hour.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
	internal class HourlyViewModel : PeriodicalViewModel
	{
		#region Constructor

		public HourlyViewModel(TimeZoneViewModel timeZoneViewModel)
			: base(timeZoneViewModel, ContestSchedulePeriod.Hourly, new HourlyPeriod())
		{
		}

		#endregion Constructor

		protected override bool IsDisableDateAfterStartDate()
		{
			// With a start of 10:00, a disable date of 10:01 is rejected and 10:02 accepted; the
			// future check applies the same margin against Now.
			return DisableScheduleDate > ScheduleStartDate.AddMinutes(1);
		}

		protected override bool IsDisableDateInFuture()
		{
			return DisableScheduleDate > Now.AddMinutes(1);
		}

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			foreach (ValidationError validationError in base.ValidateProperty(propertyName))
			{
				yield return validationError;
			}

			// Warnings, not errors: a start at 10:30 is not on the hour and a disable date at
			// 15:30 is not at an hour's end, so the first or last contest is partial.
			if (propertyName == nameof(ScheduleStartDate) && ScheduleStartDate.TruncateToHours() != ScheduleStartDate)
			{
				yield return new ValidationError(ErrorType.Warning, "First contest will be shorter than an hour");
			}
			if (propertyName == nameof(DisableScheduleDate) && DisableSchedule && DisableScheduleDate.ExtendsToHours() != DisableScheduleDate)
			{
				yield return new ValidationError(ErrorType.Warning, "Last contest will be shorter than an hour");
			}
		}
	}
}
