/*
 * Read-only display snapshot of a date range. It splits the range into From and To formatting view
 * models that share one time mask and month/year flag, and it copies the range's period fields as
 * they stand.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range
{
	public class DateTimeRangeFormatViewModel : BaseValidateViewModel
    {
        public DateTimeRangeFormatViewModel(BLDateTimeRange dateTimeRange, string timeMask, bool isMonthYear)
        {
            this.FromViewModel = new DateTimeFormatViewModel(dateTimeRange.From, timeMask, isMonthYear);
            this.ToViewModel = new DateTimeFormatViewModel(dateTimeRange.To, timeMask, isMonthYear);
            // Nullable period fields are copied without interpretation; a null value stays null.
            this.Period = dateTimeRange.Period;
            this.RollingPeriod = dateTimeRange.RollingPeriod;
            this.CalendarPeriod = dateTimeRange.CalendarPeriod;
            this.CalendarPeriodCount = dateTimeRange.CalendarPeriodCount;
            this.IsMonthYear = isMonthYear;
        }

        public DateTimeFormatViewModel FromViewModel { get; }

        public DateTimeFormatViewModel ToViewModel { get; }

        public PeriodType? Period { get; }

        public RollingPeriodType? RollingPeriod { get; }

        public CalendarPeriodType? CalendarPeriod { get; }

        public int? CalendarPeriodCount { get; }

        public bool IsMonthYear { get; }
    }
}
