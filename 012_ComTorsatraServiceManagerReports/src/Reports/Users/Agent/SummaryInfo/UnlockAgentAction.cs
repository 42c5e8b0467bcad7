/*
 * A row action that sets a selected agent's status from Locked back to Active. It mirrors
 * `LockAgentAction`: offered only for locked agents, it needs the unlock-agent permission, and it
 * passes Active to the shared `Execute`.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;

using BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using DictionaryNames;
using ReportsBase.Selectors;

internal class UnlockAgentAction : SetAgentStatusAction
{
    public override string GetCaption()
    {
        return OtherDictionary.UNLOCK;
    }

    protected override string Permission
    {
        get
        {
            return Permissions.PERMISSION_UNLOCK_AGENT;
        }
    }

    /// <summary>
    /// The selection must be a `BLAgentSummaryInfo`. The action is offered only when its status
    /// equals the cached Locked value.
    /// </summary>
    protected override bool CheckState(BLBase selectedObject)
    {
        var agent = (BLAgentSummaryInfo)selectedObject;
        return agent.Status.Selected.Equals(GetAgentStatuses(agent.Server).Locked);
    }

    private static Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLAgentStatuses GetAgentStatuses(IServer server)
    {
        return SessionDataCache.Instance[server].Constants.AgentStatuses;
    }

    protected override void Execute(BLBase selectedObject)
    {
        // Passes the server's cached Active status to the base method, which changes the agent and
        // calls the server.
        Execute(selectedObject, GetAgentStatuses(selectedObject.Server).Active);
    }
}
