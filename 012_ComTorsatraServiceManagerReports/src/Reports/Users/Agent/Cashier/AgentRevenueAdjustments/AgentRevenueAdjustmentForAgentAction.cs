/*
 * Matches AgentRevenueAdjustmentAction step for step but uses the Agent Explorer permission
 * string. The same adjustment logic therefore runs under a separate permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
    using ReportsBase;

    internal class AgentRevenueAdjustmentForAgentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Revenue adjustment";
        }

        /// <summary>
        /// This permission string is the only difference from AgentRevenueAdjustmentAction.
        /// </summary>
        protected override string Permission => "Make agent revenue adjustment (Agent Explorer)";

        protected override void Execute(BizLogic.BLBase selectedObject)
        {
            // The cast throws InvalidCastException unless the selected object is a
            // BLAgentSummaryInfo.
            BLAgentSummaryInfo depositSummaryInfo = (BLAgentSummaryInfo)selectedObject;
            AgentRevenueAdjustmentActionLogic revenueAdjustmentActionLogic =
                new AgentRevenueAdjustmentActionLogic(depositSummaryInfo.AgentInfo, depositSummaryInfo.NetRevenue, depositSummaryInfo.Server);
            revenueAdjustmentActionLogic.Call();
        }
    }
}
