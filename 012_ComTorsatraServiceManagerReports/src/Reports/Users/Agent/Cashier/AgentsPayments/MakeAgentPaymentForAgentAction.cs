/*
 * Starts a revenue payment for the single agent selected in the Agent Explorer, reusing
 * MakeAgentPaymentActionLogic through its single-agent constructor. It differs from
 * MakeAgentPaymentAction only in its selection mode and in the permission it names.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring.Payment;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    public class MakeAgentPaymentForAgentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Revenue payment";
        }

        protected override string Permission => "Make agent revenue payment (Agent Explorer)";

        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            // The cast throws InvalidCastException if the selected object is not agent summary
            // info.
            BLAgentSummaryInfo info = (BLAgentSummaryInfo)selectedObject;
            new MakeAgentPaymentActionLogic(info.Guid, info.AgentLogin, server).Call();
        }
    }
}
