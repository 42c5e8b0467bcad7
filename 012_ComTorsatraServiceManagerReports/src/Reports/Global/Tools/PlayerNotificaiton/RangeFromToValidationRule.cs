/*
 * Validates a notification schedule by checking that at least one scheduled time of day falls
 * between the start and end, and not before the current local time.
 */
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    internal class RangeFromToValidationRule : ConditionValidationRule
    {
        /// <summary>
        /// Read again on every Validate call, so each check sees the view's current dates and
        /// times.
        /// </summary>
        private readonly IPlayerNotificationView scheduleTimes;

        public RangeFromToValidationRule(IPlayerNotificationView scheduleTimes)
        {
            this.scheduleTimes = scheduleTimes;
            ErrorText = "The specified schedule time is invalid";
            ErrorType = ErrorType.Critical;
        }

        /// <summary>
        /// The value being validated is not used; the result depends only on the view's schedule
        /// fields.
        /// </summary>
        public override bool Validate(Control control, object value)
        {
            var startDate = scheduleTimes.ScheduleStartDate;
            var endDate = scheduleTimes.ScheduleEndDate;
            var times = scheduleTimes.ScheduleTimes.Select(time => time.TimeOfDay).ToArray();
            var currentDate = startDate.Date;
            var nowDateTime = TimeZoneManager.Instance.GetLocalNow();

            //the schedule is valid if it has times, spans at least a whole day and starts in the future
            if (times.Length > 0 && (endDate - startDate).TotalHours >= 24 && startDate >= nowDateTime)
            {
                return true;
            }
            // Tries each calendar day from the start date through the end. For example, with times
            // [10:00], a start of tomorrow 09:00 and an end of tomorrow 11:00, the span is under
            // 24 hours. Tomorrow's 10:00 falls inside the window, so the check passes. With no
            // times, or an end before the start date, nothing matches and the result is false.
            while (currentDate <= endDate)
            {
                if (times.Select(time => currentDate + time)
                    .Any(date => date >= startDate && date >= nowDateTime && date <= endDate))
                {
                    return true;
                }
                //advance to the next day
                currentDate = currentDate.AddDays(1);
            }
            return false;
        }
    }
}
