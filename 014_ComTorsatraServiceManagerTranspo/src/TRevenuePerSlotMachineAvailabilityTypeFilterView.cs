/*
 * Takes the same criteria as its request filter, plus an allFaces flag beside the faces list.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerSlotMachineAvailabilityTypeFilterView
        : TReportFilterView
    {
        public bool allFaces;

        public bool byWeeks;

        public String[] faces;

        public TDateRange reportingPeriod;
    }
}
