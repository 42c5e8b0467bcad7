/*
 * Formats an elapsed TimeSpan for a report column: under a day as hours:minutes:seconds, and
 * beyond that as a coarse day count.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.PropertyDescriptors
{
    internal class ElapsedTimePropertyDescriptor : ReportPropertyDescriptor<TimeSpan>
    {
        public ElapsedTimePropertyDescriptor()
        {
            HasValueFormatter(Format);
        }

        private static string Format(TimeSpan timeSpan)
        {
            var hours = (int)timeSpan.TotalHours;
            if (hours < 24)
            {
                return $"{hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
            }

            // From 24 to 47 hours the text is "> 1 day"; from 48 hours the Days component is used,
            // e.g. 72 hours gives "> 3 days".
            if (hours < 48)
            {
                return "> 1 day";
            }

            return $"> {timeSpan.Days} days";
        }
    }
}
