/*
 * Maps time zones to and from their transport form by id, passing null through in both directions.
 */
using NodaTime;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone
{
    public static class DateTimeZoneTransportConverter
    {
        public static DateTimeZone Create(this TTimezone transport)
        {
            if (transport == null)
            {
                return null;
            }

            // The id is resolved through the TZDB provider, whose indexer throws for an id it does
            // not know.
            return DateTimeZoneProviders.Tzdb[transport.id];
        }

        public static TTimezone ConvertToTransport(this DateTimeZone timeZone)
        {
            if (timeZone == null)
            {
                return null;
            }

            return new TTimezone { id = timeZone.Id };
        }
    }
}
