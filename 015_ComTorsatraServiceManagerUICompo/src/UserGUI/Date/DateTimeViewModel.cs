using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// The edited value of a single date field. In month-year mode the date snaps to the start
    /// of the month.
    /// </summary>
    public class DateTimeViewModel : BaseDateTimeViewModel
    {
        public DateTimeViewModel(TimeZoneManager timeZoneManager) : base(timeZoneManager)
        {
        }

        protected override DateTime ChangeDateTime(DateTime dateTime) => IsMonthYear ? dateTime.GetStartOfMonth() : dateTime;

        protected override DateTime GetTodayDateTime() => ChangeDateTime(GetLocalNowDate());
    }
}
