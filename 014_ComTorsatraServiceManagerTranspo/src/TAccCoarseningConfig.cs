/*
 * Settings record: a coarsening date that may be null, plus an int granularity period and its
 * TGuid unit.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccCoarseningConfig : TBaseTransportObject
    {
        public DateTime? coarseningDate;

        public int granularityPeriod;

        public TGuid granularityPeriodUnit;
    }
}
