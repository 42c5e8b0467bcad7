/*
 * Backs a windfall tournament settings screen for poker and Chinese poker: it loads one setting by
 * id, saves it, and gathers the lookup lists the screen offers (blind or points structures, payout
 * tables, tags, access rules, comp points settings, jackpots). The constructor captures session
 * data, constants and feature flags, and builds one repository per data source against the same
 * server; every field is readonly and set there. LoadData fetches full lists for editing, while
 * LoadViewData fetches only the items an existing setting refers to; both start every load before
 * awaiting them together. Loaders for disabled features return empty results without touching
 * their repository, and failed loads turn into empty lists rather than errors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services
{
    /// <summary>
    /// All fields are readonly and assigned once in the constructor, so an instance can serve
    /// repeated loads for the same server without any required call order.
    /// </summary>
    internal class PokerWindfallService
    {
        /// <summary>
        /// Used only by IsCashWallet to resolve a wallet id to its wallet type.
        /// </summary>
        private readonly BLSessionData sessionData;

        private readonly AccessRuleRepository accessRuleRepository;
        /// <summary>
        /// Feature flags are copied as plain bools at construction, so the instance keeps the
        /// values the feature manager reported at that moment.
        /// </summary>
        private readonly bool accessRulesFeatureEnabled;

        private readonly PokerBlindStructureRepository blindStructureRepository;

        private readonly ChinesePokerPointsStructureRepository chinesePokerPointsStructureRepository;

        /// <summary>
        /// Supplies the ids used as query filters: player user type, access areas, jackpot types
        /// and statuses, and payout structure types.
        /// </summary>
        private readonly BLConstants constants;

        private readonly PokerGameCategoriesService gameCategoriesService;

        /// <summary>
        /// Provides the game dictionary and poker game names, and is handed to the ante error
        /// handler.
        /// </summary>
        private readonly PokerGamesFinder gamesFinder;

        private readonly JackpotRepository jackpotRepository;

        private readonly PokerPayoutTableRepository payoutTableRepository;

        /// <summary>
        /// Shared by LoadPokerWindfallSettings and Save.
        /// </summary>
        private readonly PokerWinfallSettingRepository pokerWindfallSettingRepository;

        private readonly IServer server;

        private readonly bool tagsFeatureEnabled;
        private readonly bool compPointsFeatureEnabled;
        private readonly bool bountyJackpotFeatureEnabled;

        private readonly CompPointsRepository compPointsRepository;

        private readonly UsedTagsRepository usedTagsRepository;

        /// <summary>
        /// Every repository is built against the given server, and sessionData and constants both
        /// come from the SessionDataCache entry for that same server.
        /// </summary>
        public PokerWindfallService(IServer server, PokerGamesFinder gamesFinder, PokerGameCategoriesService gameCategoriesService, WindfallFeatureManagerService featureManagerService)
        {
            this.server = server;
            sessionData = SessionDataCache.Instance[server];

            this.gamesFinder = gamesFinder;
            this.gameCategoriesService = gameCategoriesService;

            accessRulesFeatureEnabled = featureManagerService.AccessRulesFeatureEnabled;
            tagsFeatureEnabled = featureManagerService.TagsFeatureEnabled;

            pokerWindfallSettingRepository = new PokerWinfallSettingRepository(server);
            chinesePokerPointsStructureRepository = new ChinesePokerPointsStructureRepository(server);
            payoutTableRepository = new PokerPayoutTableRepository(server);
            usedTagsRepository = new UsedTagsRepository(server);
            blindStructureRepository = new PokerBlindStructureRepository(server);
            jackpotRepository = new JackpotRepository(server);
            accessRuleRepository = new AccessRuleRepository(server);
            constants = SessionDataCache.Instance[server].Constants;
            compPointsRepository = new CompPointsRepository(server);
            compPointsFeatureEnabled = featureManagerService.CompPointsFeatureEnabled;
            bountyJackpotFeatureEnabled = featureManagerService.BountyJackpotFeatureEnabled;
        }

        /// <summary>
        /// The offered game list always comes from the poker games finder for the wallet, while the
        /// name to preselect comes from a finder that matches the tournament type and is given
        /// prevGameName. Any other type throws before a selector is built.
        /// </summary>
        public GamesSingleSelector WalletChanged(TournamentType tournamentType, PocketWallet pocketWallet, string prevGameName)
        {
            IReadOnlyDictionary<string, BLBaseGame> allGames = this.gamesFinder.GetGamesDictionary(pocketWallet.Wallet);

            string gameName;
            switch (tournamentType)
            {
                case TournamentType.Poker:
                    gameName = this.gamesFinder.GetGameName(pocketWallet.Wallet, prevGameName);
                    break;
                case TournamentType.Chinese:
                    // A new Chinese poker finder, restricted to WalletAttributes.General, is built
                    // on each call instead of being kept as a field.
                    var chinesePokerGamesFinder = new ChinesePokerGamesFinder(new ChinesePokerGamesService(server), WalletAttributes.General, server);
                    gameName = chinesePokerGamesFinder.GetGameName(pocketWallet.Wallet, prevGameName);
                    break;
                default:
                    throw new TorsatraException($"Unsupported tournament type: {tournamentType}");
            }

            // The selector lists the dictionary's values in its enumeration order, with gameName
            // as the selected entry.
            return new GamesSingleSelector(allGames.Values.ToList(), gameName, this.gameCategoriesService);
        }

        /// <summary>
        /// Queries with a one-element id array and returns the loaded value. When nothing loads it
        /// returns CallResult.Empty, so callers must check the result rather than expect an
        /// exception.
        /// </summary>
        public async Task<CallResult<PokerWindfallSetting>> LoadPokerWindfallSettings(BLBaseGUID windfallSettingsId)
        {
            var result = await this.pokerWindfallSettingRepository.GetPokerWindfallSettingsByGuids(new[] {windfallSettingsId});
            if (result.IsLoaded)
            {
                return new CallResult<PokerWindfallSetting>(result.Value);
            }

            return CallResult<PokerWindfallSetting>.Empty;
        }

        /// <summary>
        /// Passes the repository's event args through unchanged, so the caller has to inspect them
        /// for success or failure.
        /// </summary>
        public async Task<AsyncCallEventArgs> Save(PokerWindfallSetting windfallSetting)
        {
            return await this.pokerWindfallSettingRepository.SetPokerWindfallSettings(windfallSetting);
        }

        /// <summary>
        /// Starts all seven loads first so they run concurrently. Only bounty jackpots are filled
        /// here; JackpotNames is left unset and is filled by LoadViewData or fetched separately
        /// through LoadJackpots. If any load throws, Task.WhenAll rethrows and no data is returned.
        /// </summary>
        public async Task<CallResult<WindfallSettingData>> LoadData()
        {
            var levelsStructuresTask = LoadLevelsStructures();
            var pointsStructuresTask = LoadPointsStructures();
            var payoutTablesTask = LoadPayoutTables();
            var usedTags = LoadUsedTags();
            var accessRulesTask = LoadAccessRules();
            var compPointsSettingsTask = LoadCompPointsSettings();
            var bountyJackpotsTask = LoadBountyJackpots();

            // After WhenAll completes, every task has finished, so the Result reads below return
            // at once without blocking.
            await Task.WhenAll(levelsStructuresTask, pointsStructuresTask, payoutTablesTask, usedTags, accessRulesTask, compPointsSettingsTask, bountyJackpotsTask);

            return new CallResult<WindfallSettingData>(new WindfallSettingData
            {
                AccessRules = accessRulesTask.Result,
                LevelsStructures = levelsStructuresTask.Result,
                PointsStructures = pointsStructuresTask.Result,
                PayoutTables = payoutTablesTask.Result,
                UsedTags = usedTags.Result,
                CompPointsSettings = compPointsSettingsTask.Result,
                BountyJackpots = bountyJackpotsTask.Result
            });
        }

        /// <summary>
        /// Loads only the records referenced by the given setting, each by its own id. The
        /// structures task returns blind structures for poker and points structures for Chinese
        /// poker, and the switch below stores it in the matching property.
        /// </summary>
        public async Task<CallResult<WindfallSettingData>> LoadViewData(TournamentType tournamentType, PokerWindfallSetting windfallSetting)
        {
            var usedTags = LoadUsedTags();
            var payoutTables = LoadPayoutTables(windfallSetting.PayoutTableId);
            var levelsStructures = LoadLevelsStructures(tournamentType, windfallSetting);
            var compPointsSettingsTask = LoadCompPointsSettings();
            // Both rule ids go in one call; the overload drops nulls and duplicates, so equal ids
            // cost one lookup and two nulls cost none.
            var accessRules = LoadAccessRules(new[] {windfallSetting.ReconnectionAccessRule, windfallSetting.AccessRule});
            var jackpots = LoadJackpot(windfallSetting.JackpotId);
            // The bounty jackpot is looked up by id through the same single-jackpot loader as the
            // regular jackpot, without the bounty feature check that LoadBountyJackpots applies.
            var bountyJackpot = LoadJackpot(windfallSetting.BountyJackpotId);

            // For an unsupported tournament type, the structures task has already faulted, so its
            // TorsatraException surfaces here.
            await Task.WhenAll(usedTags, payoutTables, levelsStructures, accessRules, jackpots, compPointsSettingsTask, bountyJackpot);

            var data = new WindfallSettingData
            {
                AccessRules = accessRules.Result,
                PayoutTables = payoutTables.Result,
                JackpotNames = jackpots.Result,
                BountyJackpots = bountyJackpot.Result,
                UsedTags = usedTags.Result,
                CompPointsSettings = compPointsSettingsTask.Result
            };

            // Only one of LevelsStructures and PointsStructures is set; the other stays at its
            // default.
            switch (tournamentType)
            {
                case TournamentType.Poker:
                    data.LevelsStructures = levelsStructures.Result;
                    break;

                case TournamentType.Chinese:
                    data.PointsStructures = levelsStructures.Result;
                    break;
                default:
                    throw new TorsatraException($"Unsupported tournamentType: {tournamentType}");
            }

            return new CallResult<WindfallSettingData>(data);
        }

        /// <summary>
        /// Loads rules for the player user type in the Tournament and PrivateClubGames access
        /// areas, or an empty list when the feature is off or the load fails.
        /// </summary>
        private async Task<ListCallResult<BLAccessRuleItem>> LoadAccessRules()
        {
            if (!this.accessRulesFeatureEnabled)
            {
                return ListCallResult<BLAccessRuleItem>.EmptyList;
            }

            var playerType = constants.UserTypes.Player;
            var accessAreas = this.constants.UserAccessAreas;
            var accessAreasIds = new[] {accessAreas.Tournament, accessAreas.PrivateClubGames};
            var result = await accessRuleRepository.LoadRules(playerType, accessAreasIds);

            return result.IsLoaded ? new ListCallResult<BLAccessRuleItem>(result.Objects.ToList()) : ListCallResult<BLAccessRuleItem>.EmptyList;
        }

        /// <summary>
        /// Filters the ids before querying. For example, {A, null} queries [A], {A, A} queries [A]
        /// (Distinct uses the id type's default equality), and {null, null} returns empty without
        /// calling the repository.
        /// </summary>
        private async Task<ListCallResult<BLAccessRuleItem>> LoadAccessRules(IReadOnlyList<BLBaseGUID> accessRuleIds)
        {
            if (!this.accessRulesFeatureEnabled)
            {
                return ListCallResult<BLAccessRuleItem>.EmptyList;
            }

            var accessRuleIdsNotEmpty = accessRuleIds.Where(accessRuleId => accessRuleId != null).Distinct().ToList();
            if (!accessRuleIdsNotEmpty.Any())
            {
                return ListCallResult<BLAccessRuleItem>.EmptyList;
            }

            var result = await accessRuleRepository.LoadRules(accessRuleIdsNotEmpty);
            return result.IsLoaded ? new ListCallResult<BLAccessRuleItem>(result.Objects.ToList()) : ListCallResult<BLAccessRuleItem>.EmptyList;
        }

        /// <summary>
        /// When loaded, the repository result is returned as is; otherwise, or when tags are off,
        /// it returns an empty list.
        /// </summary>
        private async Task<ListCallResult<string>> LoadUsedTags()
        {
            if (!this.tagsFeatureEnabled)
            {
                return ListCallResult<string>.EmptyList;
            }

            var result = await usedTagsRepository.LoadUsedTags();
            return result.IsLoaded ? result : ListCallResult<string>.EmptyList;
        }

        /// <summary>
        /// A wallet counts as cash when its attribute includes the CurrencyCode flag; HasFlag is
        /// true only if every bit of that flag is set.
        /// </summary>
        private bool IsCashWallet(BLBaseGUID walletId)
        {
            var wallet = this.sessionData.GetWalletType(walletId);
            return wallet.WalletAttribute.HasFlag(WalletAttribute.CurrencyCode);
        }

        /// <summary>
        /// Public lookup of active tournament jackpots, filtered by whether the chosen wallet is a
        /// cash wallet; the screen can call it again when the wallet changes.
        /// </summary>
        public async Task<ListCallResult<BLEntityItem>> LoadJackpots(BLBaseGUID walletId)
        {
            var status = constants.JackpotStatus;
            var isCash = this.IsCashWallet(walletId);
            var result = await this.jackpotRepository.GetJackpotNames(new[] {constants.JackpotType.TournamentJackpot}, null, isCash, new[] {status.Active});

            return result.IsLoaded ? new ListCallResult<BLEntityItem>(result.Objects.ToList()) : ListCallResult<BLEntityItem>.EmptyList;
        }

        /// <summary>
        /// Unlike LoadJackpots, this passes null for the cash and status filters, so only the
        /// bounty jackpot type constrains the query.
        /// </summary>
        private async Task<ListCallResult<BLEntityItem>> LoadBountyJackpots()
        {
            if (!this.bountyJackpotFeatureEnabled)
            {
                return ListCallResult<BLEntityItem>.EmptyList;
            }

            var result = await this.jackpotRepository.GetJackpotNames(new[] { constants.JackpotType.BountyJackpot }, null, null, null);
            return result.IsLoaded ? new ListCallResult<BLEntityItem>(result.Objects.ToList()) : ListCallResult<BLEntityItem>.EmptyList;
        }

        /// <summary>
        /// Wraps the single-jackpot lookup in a list result, so view data uses the same shape as
        /// the full lists.
        /// </summary>
        private async Task<ListCallResult<BLEntityItem>> LoadJackpot(BLBaseGUID jackpotId)
        {
            var result = await this.jackpotRepository.GetJackpotName(jackpotId);

            return result.IsLoaded ? new ListCallResult<BLEntityItem>(result.Objects.ToList()) : ListCallResult<BLEntityItem>.EmptyList;
        }

        /// <summary>
        /// Both branches return the same item type, which is why the caller can store the result as
        /// either blind or points structures.
        /// </summary>
        private async Task<ListCallResult<PokerLevelsStructureDictionaryItem>> LoadLevelsStructures(TournamentType tournamentType, PokerWindfallSetting windfallSetting)
        {
            switch (tournamentType)
            {
                case TournamentType.Poker:
                    return await LoadLevelsStructures(windfallSetting.BlindStructureId);


                case TournamentType.Chinese:
                    return await this.LoadPointsStructures(windfallSetting.PointsStructureId);

                default: throw new TorsatraException($"Unsupported tournamentType: {tournamentType}");
            }
        }

        /// <summary>
        /// Unfiltered list of all Chinese poker points structures, used when editing.
        /// </summary>
        private async Task<ListCallResult<PokerLevelsStructureDictionaryItem>> LoadPointsStructures()
        {
            var result = await this.chinesePokerPointsStructureRepository.LoadPointsStructureItems();

            return result.IsLoaded ? new ListCallResult<PokerLevelsStructureDictionaryItem>(result.Objects.ToList()) : ListCallResult<PokerLevelsStructureDictionaryItem>.EmptyList;
        }

        /// <summary>
        /// Looks up one points structure by id, used when viewing an existing setting.
        /// </summary>
        private async Task<ListCallResult<PokerLevelsStructureDictionaryItem>> LoadPointsStructures(BLBaseGUID levelsStructureId)
        {
            DictionaryServiceResult<PokerLevelsStructureDictionaryItem> result = await this.chinesePokerPointsStructureRepository.LoadPointsStructureItems(new[] {levelsStructureId});

            return result.IsLoaded ? new ListCallResult<PokerLevelsStructureDictionaryItem>(result.Objects.ToList()) : ListCallResult<PokerLevelsStructureDictionaryItem>.EmptyList;
        }

        /// <summary>
        /// Unfiltered list of all poker blind structures, used when editing.
        /// </summary>
        private async Task<ListCallResult<PokerLevelsStructureDictionaryItem>> LoadLevelsStructures()
        {
            var structureResult = await this.blindStructureRepository.LoadBlindStructureItems();

            return structureResult.IsLoaded ? new ListCallResult<PokerLevelsStructureDictionaryItem>(structureResult.Objects.ToList()) : ListCallResult<PokerLevelsStructureDictionaryItem>.EmptyList;
        }

        /// <summary>
        /// Looks up one blind structure by id, used when viewing an existing setting.
        /// </summary>
        private async Task<ListCallResult<PokerLevelsStructureDictionaryItem>> LoadLevelsStructures(BLBaseGUID levelsStructureId)
        {
            var structureResult = await this.blindStructureRepository.LoadBlindStructureItems(new[] {levelsStructureId});

            return structureResult.IsLoaded ? new ListCallResult<PokerLevelsStructureDictionaryItem>(structureResult.Objects.ToList()) : ListCallResult<PokerLevelsStructureDictionaryItem>.EmptyList;
        }

        /// <summary>
        /// Restricts payout tables to the Windfall payout structure type.
        /// </summary>
        private async Task<ListCallResult<BLPayoutStructureItem>> LoadPayoutTables()
        {
            var payoutStructureTypes = this.constants.PayoutStructureTypes;
            var result = await this.payoutTableRepository.GetPayoutTableItemsByTypes(new[] {payoutStructureTypes.Windfall});

            return result.IsLoaded ? new ListCallResult<BLPayoutStructureItem>(result.Objects.ToList()) : ListCallResult<BLPayoutStructureItem>.EmptyList;
        }

        /// <summary>
        /// Looks up one payout table by id, used when viewing an existing setting.
        /// </summary>
        private async Task<ListCallResult<BLPayoutStructureItem>> LoadPayoutTables(BLBaseGUID payoutTableId)
        {
            var result = await this.payoutTableRepository.GetPayoutTableItemsByIds(new[] {payoutTableId});

            return result.IsLoaded ? new ListCallResult<BLPayoutStructureItem>(result.Objects.ToList()) : ListCallResult<BLPayoutStructureItem>.EmptyList;
        }

        /// <summary>
        /// Runs the handler's HandleError over the errors, then returns the message that a handler
        /// built on the same games finder produces for them.
        /// </summary>
        public string AnteMustBePositiveLogicHandleError(IReadOnlyList<BLLogicError> errors)
        {
            new AnteMustBePositiveLogicErrorHandler(this.gamesFinder).HandleError(errors);
            return new AnteMustBePositiveLogicErrorHandler(this.gamesFinder).GetErrorMessage(errors);
        }
        /// <summary>
        /// Returns null when comp points are disabled or the load fails, so CompPointsSettings in
        /// the result may be null. When the load succeeds it takes the first object, and First
        /// throws if that loaded set is empty.
        /// </summary>
        private async Task<BLCompPointsSettings> LoadCompPointsSettings()
        {
            if (!compPointsFeatureEnabled)
            {
                return null;
            }

            DictionaryServiceResult<BLCompPointsSettings> result = await this.compPointsRepository.GetCompPointsSettings();
            return result.IsLoaded ? result.Objects.First() : null;
        }
    }
}
