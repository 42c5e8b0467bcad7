/*
 * NodaTime helpers for report time zones.
 */
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone
{
    public static class DateTimeZoneExtensions
    {
        /// <summary>
        /// A zone counts as fixed when its id is missing from the TZDB id list.
        /// </summary>
        public static bool IsFixed(this DateTimeZone timeZone)
        {
            return !DateTimeZoneProviders.Tzdb.Ids.Contains(timeZone.Id);
        }

        /// <summary>
        /// Uses the current instant, so for a TZDB zone the abbreviation is the one in force now
        /// and can change across a daylight-saving transition.
        /// </summary>
        public static string GetShortName(this DateTimeZone timeZone)
        {
            ZonedDateTime now = SystemClock.Instance.GetCurrentInstant().InZone(timeZone);

            if (!timeZone.IsFixed())
            {
                return string.Format("{0:%x}", now);
            }

            return string.Format("{0:i}", now.Offset);
        }

        /// <summary>
        /// Converts without throwing for wall times that do not map to exactly one instant. A time
        /// skipped by a forward clock change, or repeated by a backward one, returns false with a
        /// default zonedDateTime and error set to the exception's ParamName, not its message. Other
        /// exceptions propagate.
        /// </summary>
        public static bool TryInZoneStrictly(this LocalDateTime localDateTime, DateTimeZone timeZone, out ZonedDateTime zonedDateTime, out string error)
        {
            try
            {
                zonedDateTime = localDateTime.InZoneStrictly(timeZone);
                error = null;
                return true;
            }
            catch (SkippedTimeException e)
            {
                zonedDateTime = default(ZonedDateTime);
                error = e.ParamName;
                return false;
            }
            catch (AmbiguousTimeException e)
            {
                zonedDateTime = default(ZonedDateTime);
                error = e.ParamName;
                return false;
            }
        }
    }
}
