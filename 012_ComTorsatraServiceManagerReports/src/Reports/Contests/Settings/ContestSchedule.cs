/*
 * Schedule of a contest. The period type is fixed at construction; the time zone, dates, daily
 * activity window and period count can be set afterwards.
 */
using System;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class ContestSchedule
    {
        public ContestSchedule(ContestSchedulePeriod type)
        {
            Type = type;
        }

        public string TimeZoneId { get; set; }

        /// <summary>
        /// This is worked out again on every read. GetZoneOrNull gives null for an id that the Tzdb
        /// source does not know.
        /// </summary>
        public DateTimeZone DateTimeZone => DateTimeZoneProviders.Tzdb.GetZoneOrNull(TimeZoneId);

        public ContestSchedulePeriod Type { get; }

        public DateTime? StartDate { get; set; }

        public DateTime? FinishDate { get; set; }

        public TimeSpan? ActivityPeriodFrom { get; set; }

        public TimeSpan? ActivityPeriodTo { get; set; }

        public int? PeriodsCount { get; set; }
    }
}
