/*
 * Identifiable state of a provider: active and in-progress flags, two nullable dates and an int
 * update period.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGeoIpProvider : TIdentifiableTransportObject
    {
        public Boolean active;
        public Nullable<DateTime> lastUpdateDate;
        public Nullable<DateTime> releaseDate;
        public TGuid type;
        public Boolean updateInProgress;
        public int updatePeriodDays;
    }
}
