/*
 * Shared base of the lock and unlock actions. It writes a new status on the selected agent and
 * sends it to the server, while subclasses choose the status and when the action is offered.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;

using BizLogic;
using CommManagers;
using ReportsBase;
using Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common;
using Users.Common;

internal abstract class SetAgentStatusAction : SingleSelectionAction
{
    /// <summary>
    /// The status selector on the agent object is changed first. Then the service call is started
    /// with the agent's GUID as an array and the newly selected status. The method returns without
    /// waiting for the call, so the local value has already changed whatever the server replies.
    /// </summary>
    protected void Execute(BLBase selectedObject, BLBaseGUID status)
    {
        BLAgentInfo agentInfo = ((BLAgentSummaryInfo)selectedObject).AgentInfo;
        agentInfo.Status.Select(status);
        new CasinoServiceMethodCall(MethodIdCM.SET_AGENT_STATUS, new object[]
        {
			agentInfo.Guid.PrepareGUIDArray(),
            agentInfo.Status.Selected
        }, agentInfo.Server).StartAsync();
    }
}
