/*
 * Opens the cash adjustment for the agent selected in the Agent Explorer, through the same
 * AgentBalanceAdjustmentActionLogic as the Server Explorer action. The cast throws
 * InvalidCastException if the selection is not agent summary info.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
    internal class SetAgentBalanceAjustmentForAgentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Cash adjustment";
        }

        protected override string Permission => "Make agent cash adjustment (Agent Explorer)";

        protected override void Execute(BLBase selectedObject)
        {
            BLAgentSummaryInfo info = (BLAgentSummaryInfo)selectedObject;
            new AgentBalanceAdjustmentActionLogic(info.AgentInfo, info.Server).Call();
        }
    }
}
