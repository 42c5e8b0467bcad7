/*
 * Narrows revenue per client type by client guids, faces, game names and report period.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerClientTypeFilter
        : TReportFilter
    {
        public TGuid[] client;

        public String[] faces;

        public String[] game;

        public TDateRange reportPeriod;
    }
}
