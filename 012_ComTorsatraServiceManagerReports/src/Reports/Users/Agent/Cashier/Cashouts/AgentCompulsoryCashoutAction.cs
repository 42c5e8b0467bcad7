/*
 * Starts a compulsory cashout for the agent selected in the Agent Explorer. It uses the agent form
 * of AgentCashoutApproveActionLogic, so no cashout request is linked and the dialog starts from
 * the agent's own data.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    internal class AgentCompulsoryCashoutAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Compulsory cashout";
        }

        protected override string Permission => "Make compulsory cashout (Agent Explorer)";

        protected override void Execute(BLBase selectedObject)
        {
            BLAgentSummaryInfo info = (BLAgentSummaryInfo) selectedObject;
            AgentCashoutApproveActionLogic logic = new AgentCashoutApproveActionLogic(info.AgentInfo, "View payment means (Agent Explorer)", info.Server);
            logic.Call();
        }
    }
}
