/*
 * Loads and saves revenue settings for one agent, on top of the shared loading in the base
 * service. The settings request asks for limits. Save sends the loaded RevenueSettings object
 * back, so Load must have succeeded first.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    internal class AgentRevenueSettingsService : BaseAgentRevenueSettingsService
    {
        private readonly BLBaseGUID agentId;

        public AgentRevenueSettingsService(BLBaseGUID agentId, IServer server) : base(server)
        { 
            // Keeps its own BLBaseGUID, built from the argument, rather than holding the caller's
            // instance.
            this.agentId = new BLBaseGUID(agentId);
        }

        protected override Task<AsyncCallEventArgs> GetAgentRevenueSettings()
        {
            return RevenueSettingsRepository.GetAgentRevenueSettingsAsync(
                new BLGetAgentRevenueSettingsArgs(agentId, true));
        }

        /// <summary>
        /// The call result's IsLoaded flag is returned as the success value.
        /// </summary>
        public async Task<bool> Save()
            => (await RevenueSettingsRepository.SetAgentRevenueSettings(agentId, RevenueSettings)).IsLoaded;
    }
}
