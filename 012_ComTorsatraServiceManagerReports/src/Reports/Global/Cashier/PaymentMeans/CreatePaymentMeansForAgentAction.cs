/*
 * Agent-explorer variant of the create action: the finder searches only agents. The preset user is
 * built as a BLUser from the agent's AgentInfo, sent through a transport object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    class CreatePaymentMeansForAgentAction : BaseCreatePaymentMeansAction
    {
        protected override string Permission => "Create payment means (Agent Explorer)";

        protected override BLBaseGUID[] GetUserTypes(BLUserTypes userTypes)
        {
            return new[] {userTypes.Agent};
        }

        protected override BLUser GetUser(BLBase selectedObject)
        {
            // The cast assumes the selection is a BLAgentSummaryInfo.
            var agent = (BLAgentSummaryInfo) selectedObject;
            return new BLUser(agent.AgentInfo.CreateTransport(), agent.Server);
        }
    }
}
