/*
 * A row action that sets a selected agent's status from Active to Locked. `CheckState` lets it run
 * only on active agents, it requires the lock-agent permission, and the change itself is done by
 * the shared `Execute` of `SetAgentStatusAction`.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;

using BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using DictionaryNames;
using ReportsBase.Selectors;

internal class LockAgentAction : SetAgentStatusAction
{
    public override string GetCaption()
    {
        return OtherDictionary.LOCK;
    }

    protected override string Permission
    {
        get
        {
            return Permissions.PERMISSION_LOCK_AGENT;
        }
    }

    /// <summary>
    /// The selection must be a `BLAgentSummaryInfo`. Its current status is compared with the Active
    /// value held in the server's cached session constants.
    /// </summary>
    protected override bool CheckState(BLBase selectedObject)
    {
        var agent  = (BLAgentSummaryInfo)selectedObject;
        return agent.Status.Selected.Equals(GetAgentStatuses(agent.Server).Active);
    }

    /// <summary>
    /// Status values are looked up per server in `SessionDataCache` on each call.
    /// </summary>
    private static Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLAgentStatuses GetAgentStatuses(IServer server)
    {
        return SessionDataCache.Instance[server].Constants.AgentStatuses;
    }

    protected override void Execute(BLBase selectedObject)
    {
        Execute(selectedObject, GetAgentStatuses(selectedObject.Server).Locked);
    }
}
