/*
 * Maps a bound calendar period type to a bool that is true only for CalendarPeriodType.Days. Null
 * or a value of any other type gives false instead of throwing, so the binding degrades quietly
 * while its source is unset. Converting back is unsupported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range.Converters
{
    public class IsCalendarPeriodTypeDaysConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            CalendarPeriodType calendarPeriodType;
            if (value is CalendarPeriodType)
            {
                calendarPeriodType = (CalendarPeriodType)value;
            }
            else
            {
                return false;
            }

            return calendarPeriodType == CalendarPeriodType.Days;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
