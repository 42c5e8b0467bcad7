using System;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// Display snapshot of one end of a date range with the mask it is shown in.
    /// </summary>
    public class DateTimeFormatViewModel : BaseViewModel
    {
        public DateTimeFormatViewModel(DateTime? dateTime, string timeMask, bool isMonthYear)
        {
            DateTime = dateTime;
            TimeMask = timeMask;
            IsMonthYear = isMonthYear;
        }

        public DateTime? DateTime { get; }

        public string TimeMask { get; }

        public bool IsMonthYear { get; }
    }
}
