/*
 * List item for one TZDB time zone id, labelled with its current UTC offset and the id.
 */
using System;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone
{
    internal class TimeZoneItemViewModel : ItemViewModel<string>
    {
        public TimeZoneItemViewModel(string id)
            : base(id, null, true, true)
        {
            TimeZone = DateTimeZoneProviders.Tzdb[id];
            // Offset and the label are fixed at construction, while ZonedNow and Now are
            // recomputed on every read, so after a daylight-saving change they can disagree.
            Offset = ZonedNow.Offset.ToTimeSpan();

            var isFixed = TimeZone.IsFixed();
            var tzName = isFixed ? $"Offset/{id}" : id;

            Value = $"UTC{ZonedNow.Offset:g} {tzName}";
            ShortName = TimeZone.GetShortName();
        }

        public DateTimeZone TimeZone { get; }

        public TimeSpan Offset { get; }

        public string ShortName { get; }

        public ZonedDateTime ZonedNow => SystemClock.Instance.GetCurrentInstant().InZone(TimeZone);

        /// <summary>
        /// The zone's current wall-clock time as a DateTime with Unspecified kind.
        /// </summary>
        public DateTime Now => ZonedNow.ToDateTimeUnspecified();
    }
}
