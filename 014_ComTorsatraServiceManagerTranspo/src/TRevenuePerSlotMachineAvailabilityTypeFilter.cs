/*
 * Narrows slot machine revenue by faces and reporting period, with a byWeeks flag.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerSlotMachineAvailabilityTypeFilter
        : TReportFilter
    {
        public bool byWeeks;

        public String[] faces;

        public TDateRange reportingPeriod;
    }
}
