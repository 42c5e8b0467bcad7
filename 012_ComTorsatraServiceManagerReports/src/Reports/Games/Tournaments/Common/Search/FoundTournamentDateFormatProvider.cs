/*
 * A custom formatter for string.Format that prints shorter dates the closer they are to now.
 * Values in another year show the day, month, year and time; other days of the current year drop
 * the year; today shows only the time. It handles DateTime and NodaTime OffsetDateTime. For any
 * other argument it returns null, and string.Format then falls back to its default formatting.
 */
using System;
using System.Globalization;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search
{
    internal class FoundTournamentDateFormatProvider : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType)
        {
            // The provider supplies itself only when an ICustomFormatter is requested.
            if (formatType != typeof(ICustomFormatter))
            {
                return null;
            }
            return this;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is DateTime dateTime)
            {
                return GetFormatedDateTime(dateTime);
            }
            if (arg is OffsetDateTime offsetDateTime)
            {
                return GetFormatedDateTime(offsetDateTime);
            }
            return null;
        }

        private static string GetFormatedDateTime(OffsetDateTime offsetDate)
        {
            // The current instant is viewed at the value's own offset, so year and date are
            // compared in the same local time.
            OffsetDateTime offsetCurrentDateTimeNow = SystemClock.Instance.GetCurrentInstant().WithOffset(offsetDate.Offset);
            string dateTimeFormat;
            if (offsetDate.Year != offsetCurrentDateTimeNow.Year)
            {
                dateTimeFormat = "dd MMM yyyy HH:mm";
            }
            else if (offsetDate.Date != offsetCurrentDateTimeNow.Date)
            {
                dateTimeFormat = "dd MMM HH:mm";
            }
            else
            {
                dateTimeFormat = "HH:mm";
            }
            // The invariant culture keeps month abbreviations such as "Mar" the same on every
            // machine.
            return offsetDate.ToString(dateTimeFormat, CultureInfo.InvariantCulture);
        }

        private static string GetFormatedDateTime(DateTime dateTime)
        {
            // The value is compared with UTC now whatever its Kind, so it is treated as UTC.
            DateTime currentDateTimeNow = DateTime.UtcNow;
            string dateTimeFormat;
            if (dateTime.Year != currentDateTimeNow.Year)
            {
                dateTimeFormat = "dd MMM yyyy HH:mm";
            }
            else if (dateTime.Date != currentDateTimeNow.Date)
            {
                dateTimeFormat = "dd MMM HH:mm";
            }
            else
            {
                dateTimeFormat = "HH:mm";
            }
            return dateTime.ToString(dateTimeFormat, CultureInfo.InvariantCulture);
        }
    }
}
