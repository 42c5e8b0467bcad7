/*
 * Narrows player exclusions by a start date range, exclusion types and faces.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerExclusionsFilter
        : TReportFilter
    {
        public TDateRange excludedFrom;

        public TGuid[] exclusionTypes;

        public String[] faces;
    }
}
