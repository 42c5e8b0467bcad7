/*
 * Menu action that starts the transfer flow from a referring agent to the selected referred agent,
 * gated by a named permission string.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
    internal class CreateTransferBetweenAgentsAction : CreateTransferAction
    {
        public override string GetCaption() => "Transfer";

        protected override string Permission => "Make transfer to referred agent (Agent Explorer)";

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // Direct casts throw InvalidCastException if the selection is not a referred agent or
            // the root object is not an agent summary.
            var refAgent = (BLAgentReferredAgent)selectedObject;
            var agent = (BLAgentSummaryInfo)controller.GetRootObject();
            new CreateTransferBetweenAgentsActionLogic(refAgent, agent).Call();
        }
    }
}
