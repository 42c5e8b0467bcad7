/*
 * Formats the transport view of an agent players balance filter into display strings once, in the
 * constructor, and lists them by label through Properties: the reporting period, the currency, the
 * agent login as sent and the yes or no answer for players of sub-agents.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.AgentPlayersBalance
{
    /// <summary>
    /// Read-only list of the agent players balance filter a report was requested with.
    /// </summary>
    internal class BLAgentPlayersBalanceFilterView : BLBaseReportFilterView
    {
        private readonly string reportPeriod;
        private readonly string wallet;
        private readonly string agentLogin;
        private readonly string includeSubAgentsPlayers;

        public BLAgentPlayersBalanceFilterView(TAgentPlayersBalanceFilterView transport, IServer server) : base(transport, server)
        {
            reportPeriod = FormatDateRange(transport.reportPeriod);
            wallet = FormatWallet(transport.wallet);
            agentLogin = transport.agentLogin;
            // FormatBool takes the words for true and false first, then the flag to show.
            includeSubAgentsPlayers = FormatBool("Yes", "No", transport.includeSubAgentsPlayers);
        }

        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                ("Reporting period", reportPeriod),
                ("Currency", wallet),
                ("Agent login", agentLogin),
                ("Include players of sub-agents", includeSubAgentsPlayers),
            };
    }
}
