/*
 * Immutable, serializable holder for a coarsening setting: a date plus a granularity given as a
 * count and a DatePeriod unit, all fixed in the constructor without validation.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Common;

[Serializable]
public class AccCoarseningConfig
{
    public DateTime CoarseningDate { get; }
    public int GranularityPeriod { get; }
    public DatePeriod GranularityPeriodUnit { get; }

    public AccCoarseningConfig(DateTime coarseningDate, int granularityPeriod, DatePeriod granularityPeriodUnit)
    {
        this.CoarseningDate = coarseningDate;
        this.GranularityPeriod = granularityPeriod;
        this.GranularityPeriodUnit = granularityPeriodUnit;
    }
}
