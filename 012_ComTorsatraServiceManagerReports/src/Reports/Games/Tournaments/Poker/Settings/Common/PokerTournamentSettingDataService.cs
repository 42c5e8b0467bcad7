/*
 * Gathers the lookup data for a poker or Chinese poker tournament setting: levels or points
 * structures, payout tables, access rules, email templates, used tags, comp points settings and
 * bounty jackpots. LoadData fetches full lists to choose from, while LoadViewData fetches only the
 * items referenced by one existing setting. Both start every load first, await them together with
 * Task.WhenAll, and then copy the results into a TournamentSettingData. Feature flags read in the
 * constructor decide whether access rules, email templates, comp points and bounty jackpots are
 * requested at all; when a flag is off, that part of the result is null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    internal class PokerTournamentSettingDataService
    {
        private readonly AccessRuleRepository accessRuleRepository;
        private readonly EmailTemplateRepository emailTemplateRepository;
        private readonly CompPointsRepository compPointsRepository;
        private readonly UsedTagsRepository usedTagsRepository;
        private readonly JackpotRepository jackpotRepository;
        private readonly PokerBlindStructureRepository pokerBlindStructureRepository;
        private readonly ChinesePokerPointsStructureRepository chinesePokerPointsStructureRepository;
        private readonly BaseTournamentPayoutTableItemsService tournamentPayoutTableItemsService;

        /// <summary>
        /// Server constants from the session cache; they supply the jackpot type, email template
        /// type, user type and access area ids used below as query filters.
        /// </summary>
        private readonly BLConstants constants;

        /// <summary>
        /// The four feature flags are read once, in the constructor, so an instance keeps whatever
        /// the server reported at that time.
        /// </summary>
        private readonly bool compPointsFeatureEnabled;

        private readonly bool accessRulesFeatureEnabled;

        private readonly bool enableNotification;

        private readonly bool bountyJackpotFeatureEnabled;

        public PokerTournamentSettingDataService(IServer server)
        {
            // The poker-specific payout service is kept through its base type; only its load
            // methods are used here.
            tournamentPayoutTableItemsService = new PokerTournamentPayoutTableItemsService(server);
            constants = SessionDataCache.Instance[server].Constants;
            accessRuleRepository = new AccessRuleRepository(server);
            emailTemplateRepository = new EmailTemplateRepository(server);
            compPointsRepository = new CompPointsRepository(server);
            usedTagsRepository = new UsedTagsRepository(server);
            jackpotRepository = new JackpotRepository(server);
            var featureManager = FeatureManager.Instance;
            compPointsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.COMP_POINTS), server);
            accessRulesFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.ACCESS_RULES), server);
            enableNotification = featureManager.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server);
            bountyJackpotFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.BOUNTY_JACKPOT), server);
            pokerBlindStructureRepository = new PokerBlindStructureRepository(server);
            chinesePokerPointsStructureRepository = new ChinesePokerPointsStructureRepository(server);
        }

        /// <summary>
        /// Both tournament kinds return the same item type, so callers can treat blind structures
        /// and points structures alike; any other TournamentType throws a TorsatraException.
        /// </summary>
        public Task<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>> LoadLevelsStructures(
            TournamentType tournamentType) =>
            tournamentType switch
            {
                TournamentType.Poker => LoadLevelsStructures(),
                TournamentType.Chinese => LoadPointsStructures(),
                _ => throw new TorsatraException("Unsupported tournamentType: " + tournamentType)
            };

        /// <summary>
        /// Same dispatch as the public overload, narrowed to the single structure id stored on a
        /// setting.
        /// </summary>
        private Task<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>> LoadLevelsStructures(
        TournamentType tournamentType, BLBaseGUID levelId) =>
        tournamentType switch
        {
            TournamentType.Poker => LoadLevelsStructures(levelId),
            TournamentType.Chinese => LoadPointsStructures(levelId),
            _ => throw new TorsatraException("Unsupported tournamentType: " + tournamentType)
        };

        public async Task<TournamentSettingData> LoadData(TournamentType tournamentType, bool isLive, bool isSatellite)
        {
            // Each task is started before any is awaited, so the requests run concurrently; after
            // WhenAll the Result reads no longer block, and if any load fails WhenAll rethrows and
            // no data is returned.
            var levelsStructuresTask = LoadLevelsStructures(tournamentType);
            var payoutTablesTask = LoadPayoutTables(isLive, isSatellite);
            var accessRulesTask = LoadAccessRules();
            var emailTemplatesTask = LoadEmailTemplates();
            var usedTags = usedTagsRepository.LoadUsedTags();
            var compPointsSettingsTask = LoadCompPointsSettings();
            var jackpotsTask = LoadBountyJackpots();

            await Task.WhenAll(
                levelsStructuresTask, payoutTablesTask, accessRulesTask, emailTemplatesTask, usedTags,
                compPointsSettingsTask, jackpotsTask);

            // UsedTags is the only result unwrapped through Value; every other property takes the
            // loaded value as it is, including null for disabled features.
            return new TournamentSettingData
            {
                PayoutTables = payoutTablesTask.Result,
                LevelsStructures = levelsStructuresTask.Result,
                AccessRules = accessRulesTask.Result,
                EmailTemplates = emailTemplatesTask.Result,
                UsedTags = usedTags.Result.Value,
                CompPointsSettings = compPointsSettingsTask.Result,
                BountyJackpots = jackpotsTask.Result
            };
        }

        /// <summary>
        /// Unlike LoadData, each lookup is limited to the ids held by the setting, except comp
        /// points settings, which are loaded the same way in both cases.
        /// </summary>
        public async Task<TournamentSettingData> LoadViewData(BLBaseTournamentSetting tournamentSetting)
        {
            var payoutTablesTask = LoadPayoutTables(tournamentSetting.PayoutTableId);
            var levelsStructuresTask = LoadLevelsStructures(tournamentSetting.TournamentType, tournamentSetting.BlindStructureId);
            // Both referenced rule ids go into one request; a null or repeated id is dropped by
            // the overload that receives them.
            var accessRulesTask = LoadAccessRules(new[] { tournamentSetting.ReconnectionAccessRuleId, tournamentSetting.AccessRule });
            var emailTemplatesTask = LoadEmailTemplates(tournamentSetting.ResultNotificationTemplateId);
            var usedTags = usedTagsRepository.LoadUsedTags();
            var compPointsSettingsTask = LoadCompPointsSettings();
            var jackpotsTask = LoadBountyJackpots(tournamentSetting.BountyJackpotId);

            await Task.WhenAll(
                payoutTablesTask, levelsStructuresTask, accessRulesTask, emailTemplatesTask, usedTags,
                compPointsSettingsTask, jackpotsTask);

            return new TournamentSettingData
            {
                PayoutTables = payoutTablesTask.Result,
                LevelsStructures = levelsStructuresTask.Result,
                AccessRules = accessRulesTask.Result,
                EmailTemplates = emailTemplatesTask.Result,
                UsedTags = usedTags.Result.Value,
                CompPointsSettings = compPointsSettingsTask.Result,
                BountyJackpots = jackpotsTask.Result
            };
        }

        /// <summary>
        /// Loads every rule for the player user type in the tournament and private club game access
        /// areas.
        /// </summary>
        private async Task<IReadOnlyList<BLAccessRuleItem>> LoadAccessRules()
        {
            if (!accessRulesFeatureEnabled)
                return null;

            var result = await accessRuleRepository.LoadRules(AccessRuleUserType, AccessRuleTypes);

            return result.Objects;
        }

        private async Task<IReadOnlyList<BLAccessRuleItem>> LoadAccessRules(
            IReadOnlyList<BLBaseGUID> accessRuleIds)
        {
            if (!accessRulesFeatureEnabled)
                return null;

            // Example: [A, null] becomes [A], [A, A] becomes [A], and [null, null] becomes empty,
            // which returns null without a server call; Distinct uses the default equality of
            // BLBaseGUID.
            var uniqueAccessRuleIds = accessRuleIds.Where(accessRuleId => accessRuleId != null).Distinct().ToList();

            if (!uniqueAccessRuleIds.Any())
                return null;
            
            var result = await accessRuleRepository.LoadRules(uniqueAccessRuleIds);

            return result.Objects;
        }

        /// <summary>
        /// isLive is checked first, so a setting flagged both live and satellite gets the live
        /// payout tables.
        /// </summary>
        private async Task<IReadOnlyList<BLPayoutStructureItem>> LoadPayoutTables(bool isLive, bool isSatellite)
        {
            if (isLive)
                return await tournamentPayoutTableItemsService.LoadLiveTournamentPayoutTableItems();
            if (isSatellite)
                return await tournamentPayoutTableItemsService.LoadTournamentSatelliteSeriesPayoutTableItems();
            return await tournamentPayoutTableItemsService.LoadTournamentPayoutTableItems();
        }

        /// <summary>
        /// Wraps the single id in an array so the list-based lookup can be reused; the result is
        /// still a list.
        /// </summary>
        private async Task<IReadOnlyList<BLPayoutStructureItem>> LoadPayoutTables(BLBaseGUID payoutTableId) =>
            await tournamentPayoutTableItemsService.LoadPayoutTableItem(new[] { payoutTableId });

        private async Task<BLCompPointsSettings> LoadCompPointsSettings()
        {
            if (!compPointsFeatureEnabled)
                return null;

            var result = await compPointsRepository.GetCompPointsSettings();

            // Only the first loaded settings object is used; when the result is not loaded this
            // returns null, the same value as when the feature is off.
            return result.IsLoaded ? result.Objects.First() : null;
        }

        private async Task<IReadOnlyList<BLEntityItem>> LoadBountyJackpots()
        {
            if (!bountyJackpotFeatureEnabled)
                return null;

            // Asks only for bounty jackpot names; the remaining three filters are passed as null.
            var result = await jackpotRepository.GetJackpotNames(new[] { constants.JackpotType.BountyJackpot }, null, null, null);

            return result.Objects;
        }

        private async Task<IReadOnlyList<BLEntityItem>> LoadBountyJackpots(BLBaseGUID jackpotId)
        {
            if (!bountyJackpotFeatureEnabled)
                return null;

            var result = await jackpotRepository.GetJackpotName(jackpotId);

            return result.Objects;
        }

        private async Task<IReadOnlyList<BLEntityItem>> LoadEmailTemplates()
        {
            if (!enableNotification)
                return null;

            // Only templates of the tournament result notification type are listed.
            var templateTypes = constants.EmailTemplateTypes;

            var result =
                await emailTemplateRepository.GetMailTemplateItems(templateTypes.TournamentResultNotification);

            return result.Objects;
        }

        /// <summary>
        /// Public so blind structures can be loaded on their own, outside LoadData.
        /// </summary>
        public Task<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>> LoadLevelsStructures()
        {
            return pokerBlindStructureRepository.LoadBlindStructureItems();
        }

        private Task<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>> LoadLevelsStructures(BLBaseGUID levelsStructureId)
        {
            return pokerBlindStructureRepository.LoadBlindStructureItems(new[] { levelsStructureId });
        }

        /// <summary>
        /// Public so points structures can be loaded on their own; they come back as the same item
        /// type as poker blind structures.
        /// </summary>
        public Task<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>> LoadPointsStructures()
        {
            return chinesePokerPointsStructureRepository.LoadPointsStructureItems();
        }

        private Task<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>> LoadPointsStructures(BLBaseGUID levelsStructureId)
        {
            return chinesePokerPointsStructureRepository.LoadPointsStructureItems(new[] { levelsStructureId });
        }

        private async Task<IReadOnlyList<BLEntityItem>> LoadEmailTemplates(BLBaseGUID emailTemplateId)
        {
            // A setting with no result notification template skips the call and yields null, the
            // same as when notifications are off.
            if (!enableNotification || emailTemplateId == null)
                return null;

            var result = await emailTemplateRepository.GetMailTemplateItemsByIds(new[] { emailTemplateId });

            return result.Objects;
        }

        private BLBaseGUID AccessRuleUserType => constants.UserTypes.Player;

        private BLUserAccessAreas AccessAreas => constants.UserAccessAreas;

        /// <summary>
        /// Builds a new two-element array on each read, from the access areas in the server
        /// constants.
        /// </summary>
        private BLBaseGUID[] AccessRuleTypes =>
            new[]
            {
                AccessAreas.Tournament,
                AccessAreas.PrivateClubGames
            };
    }
}
