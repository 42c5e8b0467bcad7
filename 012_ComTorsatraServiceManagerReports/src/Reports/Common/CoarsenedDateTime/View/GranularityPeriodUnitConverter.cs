/*
 * One-way WPF converter that turns a DatePeriod into a lower-case unit word for display. Any other
 * input, including null, yields null.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CoarsenedDateTime.View;

public class GranularityPeriodUnitConverter : IValueConverter
{
    #region Interface implementations

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not DatePeriod datePeriod)
            return null;

        // Hour is special-cased to the plural "hours". Every other member is shown as its enum
        // name lowercased, with no plural added.
        return datePeriod == DatePeriod.Hour ? "hours" : datePeriod.ToString().ToLower();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
    #endregion
}
