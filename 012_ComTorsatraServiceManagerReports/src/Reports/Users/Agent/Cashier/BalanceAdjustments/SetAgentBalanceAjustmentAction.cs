/*
 * Opens the cash adjustment for the agent selected in the Server Explorer. It reads the selection
 * as agent summary info and hands the agent info and server to AgentBalanceAdjustmentActionLogic.
 * It differs from SetAgentBalanceAjustmentForAgentAction only in its permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
    internal class SetAgentBalanceAjustmentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Cash adjustment";
        }

        protected override string Permission => "Make agent cash adjustment (Server Explorer)";

        protected override void Execute(BLBase selectedObject)
        {
            BLAgentSummaryInfo info = (BLAgentSummaryInfo)selectedObject;
            new AgentBalanceAdjustmentActionLogic(info.AgentInfo, info.Server).Call();
        }
    }
}
