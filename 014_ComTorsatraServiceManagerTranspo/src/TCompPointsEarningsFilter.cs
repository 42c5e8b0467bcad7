/*
 * Narrows the comp points earnings report by point range, faces and reporting period.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsEarningsFilter
        : TReportFilter
    {
        public TDecimalRange comppoints;

        public String[] face;

        public TDateRange reportingPeriod;
    }
}
