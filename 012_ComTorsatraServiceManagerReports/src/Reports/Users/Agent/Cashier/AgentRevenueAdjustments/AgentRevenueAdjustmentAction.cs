/*
 * Offers the Revenue adjustment action on a selected agent summary row, guarded by the Server
 * Explorer permission string. It hands the row's agent, net revenue and server to
 * AgentRevenueAdjustmentActionLogic and calls it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
    using ReportsBase;

    internal class AgentRevenueAdjustmentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Revenue adjustment";
        }

        protected override string Permission => "Make agent revenue adjustment (Server Explorer)";

        protected override void Execute(BizLogic.BLBase selectedObject)
        {
            // The cast throws InvalidCastException if the selection is anything other than a
            // BLAgentSummaryInfo.
            BLAgentSummaryInfo depositSummaryInfo = (BLAgentSummaryInfo)selectedObject;
            AgentRevenueAdjustmentActionLogic agentRevenueAdjustmentActionLogic =
                new AgentRevenueAdjustmentActionLogic(depositSummaryInfo.AgentInfo, depositSummaryInfo.NetRevenue, depositSummaryInfo.Server);
            agentRevenueAdjustmentActionLogic.Call();
        }
    }
}
