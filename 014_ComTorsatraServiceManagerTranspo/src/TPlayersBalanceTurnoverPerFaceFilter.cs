/*
 * Narrows the per-face balance turnover report by currencies, faces and reporting period.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersBalanceTurnoverPerFaceFilter
        : TReportFilter
    {
        public TGuid[] currencies;

        public String[] faces;

        public TDateRange reportingPeriod;
    }
}
