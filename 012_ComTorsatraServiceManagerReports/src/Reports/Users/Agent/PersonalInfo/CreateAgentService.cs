/*
 * Holds the state for one agent creation: a new personal object built for the server, plus revenue
 * settings loaded by the base class through GetAgentRevenueSettings, which here requests the
 * default settings. Save sends both through AgentRepository and reports whether the result came
 * back loaded.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
    internal class CreateAgentService : BaseAgentRevenueSettingsService
    {
        private readonly AgentRepository agentRepository;

        public CreateAgentService(IServer server) : base(server)
        {
            agentRepository = new AgentRepository(server);

            AgentPersonal = new BLNewAgentPersonal(server);
        }

        public BLNewAgentPersonal AgentPersonal { get; }

        /// <summary>
        /// The feature check runs again on every access.
        /// </summary>
        public bool MultipleGeneralWallets => FeatureManager.Instance.HasFeature(new Feature(Registrators.FeatureKeys.MULTIPLE_GENERAL_WALLETS), Server, null);

        protected override Task<CommManagers.AsyncCallEventArgs> GetAgentRevenueSettings()
        {
            return RevenueSettingsRepository.GetAgentRevenueDefaultSettingsAsync();
        }

        public async Task<bool> Save()
        {
            var commandResult = await agentRepository.CreateAgent(AgentPersonal, RevenueSettings);
            return commandResult.IsLoaded;
        }
    }
}
