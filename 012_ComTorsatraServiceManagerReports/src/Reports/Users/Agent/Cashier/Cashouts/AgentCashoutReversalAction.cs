/*
 * Reverses a pending agent cashout request from the Agent Explorer once the user confirms.
 * CheckState enables the action only for requests in the Opened status. Execute sends the reversal
 * as a single asynchronous call with no completion handler.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    internal class AgentCashoutReversalAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Cashout reversal";
        }

        protected override string Permission => "Reverse agent cashout (Agent Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            BLAgentCashout cashout = (BLAgentCashout)selectedObject;
            BLBaseGUID opened = SessionDataCache.Instance[cashout.Server].Constants.CashoutStatus.Opened;
            return cashout.Status.Selected.Equals(opened);
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLAgentCashout cashoutRequest = (BLAgentCashout)selectedObject;

            // Only a No answer stops the action; any other dialog result goes on to the reversal.
            if (MessageHelper.ShowQuestionMessage(Resources.Q_REVERSAL_AGENT_CASHOUT) == DialogResult.No)
                return;

            // Passes a request built from the selected cashout; nothing in this method handles the
            // reply.
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.SET_AGENT_CASHOUT_REQUEST_REVERSAL,
                cashoutRequest.Server,
                new object[] { new BLNewAgentCashoutRequest(cashoutRequest) });
        }
    }
}
