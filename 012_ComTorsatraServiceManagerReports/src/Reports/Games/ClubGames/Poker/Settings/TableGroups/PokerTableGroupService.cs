/*
 * Loads and saves poker table group settings through the table group repository, and gathers the
 * lookup data that an edit or view form needs. Both preset loaders start the tag, rake structure
 * and access rule loads together and wait for all three before reading the results. Whether access
 * rules are fetched at all is fixed at construction from the feature service, so the flag stays
 * the same for the lifetime of an instance. The view preset asks only for the rules a given
 * setting refers to, while the edit preset asks for the full rule list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class PokerTableGroupService
    {
        readonly PokerTableGroupRepository tableGroupRepository;
        private readonly TimeoutsSettingsRepository timeoutsSettingsRepository;
        private readonly AccessRulesService accessRuleService;
        private readonly UsedTagsRepository usedTagsRepository;
        private readonly RakeStructureRepository rakeService;

        /// <summary>
        /// Copied once from the feature service. Both access rule loaders return early when it is
        /// false.
        /// </summary>
        private readonly bool accessRulesFeatureEnabled;

        public PokerTableGroupService(TableGroupFeatureManagerService featureManagerService, AccessRulesService accessRuleService, UsedTagsRepository usedTagsRepository, RakeStructureRepository rakeService, PokerTableGroupRepository tableGroupRepository, TimeoutsSettingsRepository timeoutsSettingsRepository, IServer server)
        {
            Server = server;

            accessRulesFeatureEnabled = featureManagerService.AccessRulesFeatureEnabled;

            this.rakeService = rakeService;
            this.usedTagsRepository = usedTagsRepository;
            this.accessRuleService = accessRuleService;
            this.tableGroupRepository = tableGroupRepository;
            this.timeoutsSettingsRepository = timeoutsSettingsRepository;
        }

        public IServer Server { get; }

        public async Task<CallResult<PokerTableGroupSetting>> GetPokerTableGroupById(BLBaseGUID guid)
        {
            return await tableGroupRepository.GetPokerTableGroupSettingById(guid);
        }

        public async Task<bool> Save(PokerTableGroupSetting setting)
        {
            var repositoryResult = await tableGroupRepository.SetPokerTableGroupSetting(setting);

            // Reduces the repository result to its loaded flag, so callers get false on failure
            // but none of the error details.
            return repositoryResult.IsLoaded;
        }

        public async Task<PokerTableGroupPresets> LoadPreset()
        {
            var tagsTask = usedTagsRepository.LoadUsedTags();
            var rakeTask = rakeService.GetRakeStructureItems();
            var rulesTask = LoadAccessRules();

            // The three loads run concurrently. Reading Result below does not block, because
            // WhenAll has already completed them. If any load throws, WhenAll rethrows and no
            // preset is built.
            await Task.WhenAll(tagsTask, rakeTask, rulesTask);

            return new PokerTableGroupPresets()
            {
                Tags = tagsTask.Result,
                RakeStructures = rakeTask.Result,
                AccessRules = rulesTask.Result,
            };
        }

        public async Task<PokerTableGroupPresets> LoadViewPreset(PokerTableGroupSetting setting)
        {
            var tagsTask = usedTagsRepository.LoadUsedTags();
            var rakeTask = rakeService.GetRakeStructureItems();
            // Only the two rule ids the setting references are requested. Either may be null, and
            // the overload filters those out.
            var rulesTask = LoadAccessRules(new[] { setting.ReconnectionAccessRuleId, setting.AccessRuleId });

            await Task.WhenAll(tagsTask, rakeTask, rulesTask);

            return new PokerTableGroupPresets()
            {
                Tags = tagsTask.Result,
                RakeStructures = rakeTask.Result,
                AccessRules = rulesTask.Result,
            };
        }

        async Task<ListCallResult<BLAccessRuleItem>> LoadAccessRules()
        {
            if (!accessRulesFeatureEnabled)
            {
                // With the feature off this returns null rather than a list, so the edit preset
                // carries a null AccessRules.
                return null;
            }

            var result = await accessRuleService.LoadAccessRules();

            // A failed load is turned into an empty list, so callers cannot tell a failure from
            // having no rules.
            return result.IsLoaded ? new ListCallResult<BLAccessRuleItem>(result.Objects.ToList()) : ListCallResult<BLAccessRuleItem>.EmptyList;
        }

        async Task<ListCallResult<BLAccessRuleItem>> LoadAccessRules(IReadOnlyList<BLBaseGUID> accessRuleIds)
        {
            if (!accessRulesFeatureEnabled)
            {
                return ListCallResult<BLAccessRuleItem>.EmptyList;
            }

            // Drops null ids and duplicates. A setting whose reconnection and entry rules share
            // the same id yields one id, and one with both unset yields none.
            var selectedIds = accessRuleIds.Where(accessRuleId => accessRuleId != null).Distinct().ToList();

            // Skips the service call entirely when no rule is referenced.
            if (!selectedIds.Any())
            {
                return ListCallResult<BLAccessRuleItem>.EmptyList;
            }

            var result = await accessRuleService.LoadAccessRules(selectedIds);

            return result.IsLoaded ? new ListCallResult<BLAccessRuleItem>(result.Objects.ToList()) : ListCallResult<BLAccessRuleItem>.EmptyList;
        }
    }
}
