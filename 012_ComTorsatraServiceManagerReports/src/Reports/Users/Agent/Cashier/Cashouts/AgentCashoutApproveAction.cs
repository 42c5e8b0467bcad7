/*
 * Approves a pending agent cashout request from the Agent Explorer. CheckState enables the action
 * only for requests whose status is the server's Opened constant. Execute opens
 * AgentCashoutApproveActionLogic with a request built from the selected cashout and with the name
 * of the payment means permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    internal class AgentCashoutApproveAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Cashout approve";
        }

        protected override string Permission => "Approve agent cashout (Agent Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            BLAgentCashout cashout = (BLAgentCashout)selectedObject;
            BLBaseGUID opened = SessionDataCache.Instance[cashout.Server].Constants.CashoutStatus.Opened;
            // Any status other than Opened disables the action.
            return cashout.Status.Selected.Equals(opened);
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLAgentCashout cashout = (BLAgentCashout)selectedObject;
            AgentCashoutApproveActionLogic logic = new AgentCashoutApproveActionLogic(new BLNewAgentCashoutRequest(cashout), "View payment means (Agent Explorer)", cashout.Server);
            logic.Call();
        }
    }
}
