/*
 * Converts a DateTime to wall-clock time in a NodaTime zone, always treating the input as UTC
 * whatever its Kind, and returns an Unspecified-kind value.
 */
using System;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule
{
    public static class DateTimeZoneExtensions
    {
        public static DateTime FromUtc(this DateTimeZone zone, DateTime dateTime)
        {
            return Instant.FromDateTimeUtc(DateTime.SpecifyKind(dateTime, DateTimeKind.Utc))
                .InZone(zone)
                .ToDateTimeUnspecified();
        }
    }
}
