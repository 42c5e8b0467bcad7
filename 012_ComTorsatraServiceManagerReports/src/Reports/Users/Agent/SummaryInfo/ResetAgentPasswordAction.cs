/*
 * A row action, under the reset-agent-password permission, that resets the selected agent's
 * password. It hands the agent's GUID, login, full name and server to the shared reset-password
 * logic.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;

using BizLogic;
using DictionaryNames;
using ReportsBase;
using Users.Common.ResetPassword;

internal class ResetAgentPasswordAction : SingleSelectionAction
{
    protected override string Permission
    {
        get { return Permissions.PERMISSION_RESET_AGENT_PASSWORD; }
    }

    public override string GetCaption()
    {
        return OtherDictionary.RESET_PASSWORD;
    }

    protected override void Execute(BLBase selectedObject)
    {
        // The selection must be a `BLAgentSummaryInfo`. The login comes from `AgentInfo`, so a row
        // without agent info cannot be handled.
        var agent = (BLAgentSummaryInfo) selectedObject;
        ResetUserPasswordActionLogic.ForAgent(agent.Guid, agent.AgentInfo.Login, agent.FullName, agent.Server).Call();
    }
}
