/*
 * Selects the agent players balance report by agent login, reporting period and wallet, with a
 * bool to include sub-agents' players.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAgentPlayersBalanceFilter
        : TReportFilter
    {
        public String agentLogin;
        public bool includeSubAgentsPlayers;

        public TDateRange reportPeriod;

        public TGuid wallet;
    }
}
