using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents
{
    /// <summary>
    /// The shared base for activating and deactivating the link between an agent and an agent it
    /// referred. Execute takes the selected link row and the explorer's root agent. It sends the
    /// set-link-status request with the link GUID, the root agent GUID, the referred agent GUID and
    /// the activate flag chosen by the subclass. Only the overload that takes a controller is
    /// supported; the other one throws.
    /// </summary>
    internal abstract class AgentRefferedAgentActivityAction : BaseRefferingAction
    {
        protected AgentRefferedAgentActivityAction(bool activateLink) : base(activateLink)
        {
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // Both casts throw InvalidCastException if the selection or the controller root is of
            // another type.
            var agentReferredAgent = (BLAgentReferredAgent)selectedObject;
            var agentInfo = (BLAgentSummaryInfo)controller.GetRootObject();

            var methodCall = new CasinoServiceMethodCall(
                MethodIdCM.SET_LINK_STATUS_BETWEEN_AGENT_AND_AGENT,
                new object[]
                {
                    agentReferredAgent.Guid,
                    agentInfo.AgentInfo.Guid,
                    agentReferredAgent.RefAgent.Guid,
                    IsActivateLink
                }, agentReferredAgent.Server);
            // The call is started without a completion handler, so its result is not handled here.
            methodCall.StartAsync();
        }

        protected override void Execute(BLBase selectedObject)
        {
            throw new System.NotSupportedException();
        }
    }
}
