/*
 * Extension methods that turn a TimeSpan's fractional total hours, minutes, seconds or days into
 * whole ints by flooring.
 */
using System;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class TimeSpanExtensions
    {
        public static int ToTotalHours(this TimeSpan span)
        {
            // Floor rounds toward negative infinity, so -1.5 hours gives -2, where a plain cast
            // would give -1.
            return (int)Math.Floor(span.TotalHours);
        }

        public static int ToTotalMinutes(this TimeSpan span)
        {
            return (int)Math.Floor(span.TotalMinutes);
        }

        public static int ToTotalSeconds(this TimeSpan span)
        {
            return (int)Math.Floor(span.TotalSeconds);
        }

        public static int ToTotalDays(this TimeSpan span)
        {
            return (int)Math.Floor(span.TotalDays);
        }
    }
}
