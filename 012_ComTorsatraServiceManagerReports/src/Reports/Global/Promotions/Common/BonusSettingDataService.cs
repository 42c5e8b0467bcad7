/*
 * Gathers, in one asynchronous call, the lookup data that bonus-setting captions need.
 * LoadBonusSettingsData starts several loads side by side: comp-point level names and player group
 * names always, and access rules only when the server has the game bonus feature. It waits for all
 * of them and copies each result into a new BonusSettingsData. All three repositories are built
 * from the server passed to the constructor, so every load targets that one server.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using FeatureManager = Com.Torsatra.ServiceManager.ReportsBase.FeatureManager;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    internal class BonusSettingDataService
    {
        private readonly PlayerLevelRepository playerLevelRepository;
        private readonly PlayerGroupsRepository playerGroupsRepository;
        private readonly AccessRuleRepository accessRuleRepository;
        private readonly IServer server;

        public BonusSettingDataService(IServer server)
        {
            this.server = server;
            playerLevelRepository = new PlayerLevelRepository(server);
            playerGroupsRepository = new PlayerGroupsRepository(server);
            accessRuleRepository = new AccessRuleRepository(server);
        }

        public async Task<CallResult<BonusSettingsData>> LoadBonusSettingsData()
        {
            var bonusSettingsData = new BonusSettingsData(server);

            // Only tasks that were actually started go into this list, so WhenAll never receives
            // the null access-rule task.
            var tasks = new List<Task>();
            
            var compPointLevelsTask = LoadLevels();
            tasks.Add(compPointLevelsTask);
            
            var playerGroupNamesTask = LoadPlayerGroupNames();
            tasks.Add(playerGroupNamesTask);

            // Stays null when the feature is off, and AccessRuleItems is then set to null rather
            // than to an empty collection.
            Task<System.Collections.ObjectModel.ObservableCollection<Users.Common.Rules.AccessRuleItemViewModel>> accessRulesTask = null;
            if (Com.Torsatra.ServiceManager.ReportsBase.FeatureManager.Instance.HasFeature(new BaseUI.Feature((System.Enum) FeatureKeys.GAME_BONUS), server, null)) {
                accessRulesTask = LoadAccessRules();
                tasks.Add(accessRulesTask);
            }

            // After this line every started task has finished, so reading Result below does not
            // block. An exception from any loader surfaces here, and then no CallResult is built.
            await Task.WhenAll(tasks);

            bonusSettingsData.CompPointLevels = compPointLevelsTask.Result;
            bonusSettingsData.PlayerGroupNames = playerGroupNamesTask.Result;
            bonusSettingsData.AccessRuleItems = accessRulesTask?.Result;

            return new CallResult<BonusSettingsData>(bonusSettingsData);
        }

        private async Task<IReadOnlyDictionary<BLBaseGUID, BLPlayerLevelName>> LoadLevels()
        {
            var eventArgs = await playerLevelRepository.GetPlayerLevelNames();
            // An unloaded reply gives an empty map, so lookups find no levels instead of failing
            // here.
            if (!eventArgs.IsLoaded) {
                return new Dictionary<BLBaseGUID, BLPlayerLevelName>();
            }

            // Only the comp-point levels of the first BLPlayerLevelNames object are used; a loaded
            // reply with no objects yields null.
            return eventArgs.Objects.Cast<BLPlayerLevelNames>()
                .FirstOrDefault()?.CompPointsLevels;
        }

        private async Task<IDictionary<BLBaseGUID, Users.Player.Groups.Common.BLPlayerGroupName>> LoadPlayerGroupNames()
        {
            var result = await playerGroupsRepository.GetPlayerGroupNames();
            if (!result.IsLoaded) {
                return new Dictionary<BLBaseGUID, Users.Player.Groups.Common.BLPlayerGroupName>();
            }

            // Names are keyed by their Guid, and ToDictionary throws if two names share one.
            return result.Objects.ToDictionary(name => name.Guid);
        }

        private async Task<System.Collections.ObjectModel.ObservableCollection<Users.Common.Rules.AccessRuleItemViewModel>> LoadAccessRules()
        {
            var constants = SessionDataCache.Instance[server].Constants;
            
            // Rules are requested only for the game bonus games filter access area, with null as
            // the first LoadRules argument.
            var connectedIds = new List<BLBaseGUID> {constants.UserAccessAreas.GameBonusGamesFilter};
            var result = await accessRuleRepository.LoadRules(null, connectedIds);

            // A null object list becomes an empty collection; otherwise each rule is projected to
            // an item view model with its Guid, Name and UserSessionDependent flag.
            return result.Objects != null
                ? new System.Collections.ObjectModel.ObservableCollection<Users.Common.Rules.AccessRuleItemViewModel>(
                    result.Objects.Select(rule => new Users.Common.Rules.AccessRuleItemViewModel(rule.Guid, rule.Name, rule.UserSessionDependent)))
                : new System.Collections.ObjectModel.ObservableCollection<Users.Common.Rules.AccessRuleItemViewModel>();
        }
    }
}
