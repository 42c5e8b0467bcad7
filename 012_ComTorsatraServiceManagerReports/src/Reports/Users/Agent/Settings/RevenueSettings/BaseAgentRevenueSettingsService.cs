/*
 * Shared loader for agent revenue settings screens. It fetches the player group names and the
 * agent's editable settings in parallel, keeps them in Groups and RevenueSettings, and reports the
 * pay-per-acquisition feature flag. Subclasses supply the settings request through
 * GetAgentRevenueSettings. Both properties stay null until Load completes, and stay null if the
 * matching call returns not loaded, so callers must await Load and handle that case.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    internal abstract class BaseAgentRevenueSettingsService
    {
        private readonly PlayerGroupsRepository playerGroupsRepository;

        protected BaseAgentRevenueSettingsService(IServer server)
        {
            Server = server;
            playerGroupsRepository = new PlayerGroupsRepository(server);
            RevenueSettingsRepository = new AgentRevenueSettingsRepository(server);
        }
        
        protected IServer Server { get; }

        protected AgentRevenueSettingsRepository RevenueSettingsRepository { get; }

        public BLAgentRevenueSettingsEditable RevenueSettings { get; private set; }

        public IDictionary<BLBaseGUID, string> Groups { get; private set; }

        /// <summary>
        /// Evaluated on every access rather than cached.
        /// </summary>
        public bool PayPerAcquisitionEnabled
            => FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.PPA_PROGRAM), Server);

        /// <summary>
        /// Both requests run at once; the returned task ends when both have finished.
        /// </summary>
        public Task Load() => Task.WhenAll(LoadPlayerGroups(), LoadAgentRevenueSettings());

        private async Task LoadPlayerGroups()
        {
            LoadPlayerGroupsCompleted(await playerGroupsRepository.GetPlayerGroupNames());
        }

        private void LoadPlayerGroupsCompleted(
            DictionaryServiceResult<BLPlayerGroupName> result)
        {
            if (!result.IsLoaded) return;
        
            var playerGroups = result.Objects
                .ToList();
        
            // Sorted with BLPlayerGroupName's own ordering before being keyed by Guid.
            // ToDictionary throws if two groups share a Guid.
            playerGroups.Sort();
            Groups = playerGroups.ToDictionary(group => group.Guid, group => group.Name);
        }
        
        private async Task LoadAgentRevenueSettings()
        {
            LoadPercentsCompleted(await GetAgentRevenueSettings());
        }

        private void LoadPercentsCompleted(AsyncCallEventArgs eventArgs)
        {
            if (!eventArgs.IsLoaded) return;

            // Only the first returned object is used; First throws if the call is loaded but
            // returned nothing.
            RevenueSettings = eventArgs.Objects
                .Cast<BLAgentRevenueSettingsEditable>()
                .First();
        }

        protected abstract Task<AsyncCallEventArgs> GetAgentRevenueSettings();
    }
}
