/*
 * Weekly schedule editor that uses WeeklyPeriod and all of the base validation. It yields the base
 * errors first and then adds warnings, not errors. A start that is not a Monday, or an active
 * disable date that is not a Sunday, leaves the first or last contest shorter than a week.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
    internal class WeeklyViewModel : PeriodicalViewModel
    {
        public WeeklyViewModel(TimeZoneViewModel timeZoneViewModel) : base(timeZoneViewModel,
            ContestSchedulePeriod.Weekly, new WeeklyPeriod())
        {
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            var errors = base.ValidateProperty(propertyName);

            foreach (var error in errors)
            {
                yield return error;
            }

            if (propertyName == nameof(ScheduleStartDate))
            {
                if (ScheduleStartDate.DayOfWeek != DayOfWeek.Monday)
                {
                    yield return new ValidationError(ErrorType.Warning, "First contest will be shorter than an week");
                }
            }

            if (propertyName == nameof(DisableScheduleDate))
            {
                // The Sunday warning applies only while disabling is on, in line with the base
                // rule that skips DisableScheduleDate otherwise.
                if (DisableSchedule && DisableScheduleDate.DayOfWeek != DayOfWeek.Sunday)
                {
                    yield return new ValidationError(ErrorType.Warning, "Last contest will be shorter than a week");
                }
            }
        }
    }
}
