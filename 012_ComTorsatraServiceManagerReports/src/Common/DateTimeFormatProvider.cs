/*
 * Custom formatter that writes DateTime values relative to the local current time, using
 * invariant-culture month names. GetFormat returns itself only when an ICustomFormatter is asked
 * for. Format takes its pattern from the overridable GetDateFormat, and derived classes change
 * only that choice.
 */
using System;
using System.Globalization;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal class DateTimeFormatProvider : IFormatProvider, ICustomFormatter
    {
         public object? GetFormat(Type? formatType) => formatType == typeof (ICustomFormatter) ? this : null;

         public string? Format(string? format, object? arg, IFormatProvider formatProvider)
            {
                if (!(arg is DateTime date))
                {
                    // Any other argument type returns null.
                    return null;
                }
                var now = DateTime.Now;
                var dateFormat = GetDateFormat(date, now);
                return date.ToString(dateFormat, CultureInfo.InvariantCulture);
            }

         protected virtual string GetDateFormat(DateTime dateTime, DateTime now)
         {
             string format;
             // Checked from coarsest to finest: another year shows day, month, year and time;
             // another day this year drops the year; today shows only the time.
             if (dateTime.Year != now.Year)
             {
                 format = "dd MMM yyyy, HH:mm:ss";
             }
             else if (dateTime.Date != now.Date)
             {
                 format = "dd MMM, HH:mm:ss";
             }
             else
             {
                 format = "HH:mm:ss";
             }

             return format;
         }
    }
}
