/*
 * Has the same four fields as TAgentPlayersBalanceFilter, but derives from TReportFilterView
 * instead of TReportFilter.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAgentPlayersBalanceFilterView
        : TReportFilterView
    {
        public String agentLogin;
        public bool includeSubAgentsPlayers;

        public TDateRange reportPeriod;

        public TGuid wallet;
    }
}
