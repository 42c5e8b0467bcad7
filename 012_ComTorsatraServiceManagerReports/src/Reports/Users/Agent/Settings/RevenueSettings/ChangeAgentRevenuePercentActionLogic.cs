/*
 * Opens the agent revenue settings editor: Call builds a new form and a service for the stored
 * agent id and server, hands both to a presenter and shows it.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;

internal class ChangeAgentRevenuePercentActionLogic
{
    private readonly IServer server;
    private readonly BLBaseGUID agentId;

    public ChangeAgentRevenuePercentActionLogic(BLBaseGUID agentId, IServer server)
    {
        this.server = server;
        this.agentId = new BLBaseGUID(agentId);
    }

    public void Call()
    {
        new EditAgentRevenueSettingsPresenter(
            new EditAgentRevenueSettingsForm(), 
            new AgentRevenueSettingsService(agentId, server)).Show();
    }
}
