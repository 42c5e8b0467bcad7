/*
 * Builds and runs the access-rule editor. It gathers lookup data from the per-server session
 * cache, server dictionaries and game services into an AccessRuleBean, opens an AccessRuleForm on
 * that bean, and then loads the rule and its related data asynchronously. The form and this class
 * share only the bean: this class fills its data, and the form calls back through the
 * AccessAreaChanged and Save delegates placed on it. Loading runs as a chain: the rule (when an id
 * is given), then player groups, then player levels. A failed step ends the chain with
 * bean.OnLoad(false), and a finished chain ends with OnLoad(true). Saving sends the settings to
 * the server, reports the result through bean.OnSave and raises AfterSave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.BizObj;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.RuleEditor;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    class AccessRuleActionLogic
    {
        /// <summary>
        /// Raised after each save response with the success flag and the first changed rules
        /// object. The rules object is null when the save failed or the server returned no changed
        /// objects.
        /// </summary>
        public event Action<bool, BLAccessRules> AfterSave;

        /// <summary>
        /// Shared state between this class and the form. It is created in the private constructor
        /// and filled in Call and the asynchronous callbacks.
        /// </summary>
        private readonly AccessRuleBean bean;
        private readonly IServer server;
        /// <summary>
        /// Set only by the id-based constructor. When it is non-null, Call fetches the rule from
        /// the server instead of using or creating local settings.
        /// </summary>
        private readonly BLBaseGUID ruleId;
        private readonly PokerGamesService pokerTableGameService;
        private readonly CasinoGamesService casinoGamesService;
        private readonly PokerGameCategoriesService gameCategoriesService;
        private readonly BLSessionData sessionData;
        private readonly BLConstants constants;
        private readonly ServerDictionaries serverDictionaries;
        private readonly UsedTagsRepository usedTagsRepository;
        private readonly PlayerGroupsRepository playerGroupsRepository;

        /// <summary>
        /// Create mode for a preset user type and access area. The area is then marked not
        /// changeable in the editor.
        /// </summary>
        public AccessRuleActionLogic(IServer server, BLBaseGUID userTypeId, ICollection<BLBaseGUID> availableAccessAreaIds, BLBaseGUID selectedAccessAreaId)
            : this(server, userTypeId, availableAccessAreaIds, selectedAccessAreaId, OperationType.Create)
        {
            // Runs after the chained constructor has created bean, so bean is already non-null
            // here.
            bean.AccessAreaNotChangeable = true;
        }

        /// <summary>
        /// Create mode with no preset user type, available areas or selected area.
        /// </summary>
        public AccessRuleActionLogic(IServer server) :
            this(server, (BLBaseGUID)null, (ICollection<BLBaseGUID>)null, (BLBaseGUID)null, OperationType.Create)
        {
        }

        /// <summary>
        /// Opens an existing rule by id in the given operation type. The readonly field is assigned
        /// here after the chained constructor has finished.
        /// </summary>
        public AccessRuleActionLogic(IServer server, BLBaseGUID ruleId, OperationType operationType) :
            this(server, null, null, null, operationType)
        {
            this.ruleId = ruleId;
        }

        /// <summary>
        /// View mode for settings already in hand. ruleId stays null, so Call keeps these settings
        /// and does not fetch or replace them.
        /// </summary>
        public AccessRuleActionLogic(IServer server, BLAccessRuleSettings settings) :
            this(server, null, null, null, OperationType.View) =>
            bean.AccessRuleSettings = settings;

        /// <summary>
        /// Shared setup for every public constructor: it resolves per-server session data and
        /// dictionaries, creates the game, tag and player-group services, and seeds the bean.
        /// </summary>
        AccessRuleActionLogic(IServer server, BLBaseGUID userTypeId, ICollection<BLBaseGUID> availableAccessAreaIds, BLBaseGUID selectedAccessAreaId, OperationType operationType)
        {
            this.server = server;

            sessionData = SessionDataCache.Instance[server];
            constants = sessionData.Constants;

            serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            pokerTableGameService = new PokerGamesService(server);
            // Category service is built from the session's games config and constants, and is used
            // for both poker and casino caption lookups.
            gameCategoriesService = new PokerGameCategoriesService(
                sessionData.GamesConfig, sessionData.Constants.GameFilterCategories, sessionData.Constants.ClubGameTypes);
            casinoGamesService = new CasinoGamesService(server);
            usedTagsRepository = new UsedTagsRepository(server);
            playerGroupsRepository = new PlayerGroupsRepository(server);

            // Save and AccessAreaChanged are passed as method groups, so the form triggers this
            // class's server calls and caption rebuilds through the bean.
            bean = new AccessRuleBean
            {
                UserTypeId = userTypeId,
                AvailableAccessAreaIds = availableAccessAreaIds,
                SelectedAccessAreaId = selectedAccessAreaId,
                OperationType = operationType,
                AccessAreaChanged = AccessAreaChanged,
                Save = Save,
                WebDocPageUrl = new WebDocPageUrl(server.Url),
            };
        }

        /// <summary>
        /// Fills the bean synchronously, shows the form, and then starts the asynchronous loads.
        /// The form therefore opens before the rule data arrives and learns the outcome through
        /// bean.OnLoad.
        /// </summary>
        public void Call(Control owner = null, Action onCancel = null)
        {
            bean.OnCancel = onCancel;

            bean.Languages = sessionData.Languages;

            bean.AccessAreas = serverDictionaries.GetDictionary("DYID_USER_ACCESS_AREA");
            bean.UserAccessAreas = constants.UserAccessAreas;
            var config = sessionData.AccessRuleEditorConfig;
            bean.Config = config;

            var userTypeDictionary = serverDictionaries.GetDictionary("DYID_USER_TYPE");
            bean.UserTypes = new Dictionary<BLBaseGUID, string>();
            // One user-type entry for each key of the editor config's TypeAreasDictionary. The
            // empty GUID key is labelled "Other"; every other key takes its title from the user
            // type dictionary.
            foreach (var userTypeAreasGroup in config.TypeAreasDictionary.Keys)
            {
                var userType =
                    userTypeAreasGroup.Equals(BLBaseGUID.EmptyGuid)
                        ? "Other"
                        : userTypeDictionary[userTypeAreasGroup];
                bean.UserTypes.Add(userTypeAreasGroup, userType);
            }

            bean.LoginLike = constants.ExpValCheck.LoginLike;

            var conditionsData = new ConditionsData { ConditionObjectTypes = constants.ConditionObjectTypes, LoginLike = constants.ExpValCheck.LoginLike };

            bean.ConditionsData = conditionsData;
            conditionsData.ConditionOperationsIds = constants.ConditionOperationsIds;
            // Countries with an empty title are left out. The rest are keyed by code, so two
            // countries sharing a code would make ToDictionary throw.
            conditionsData.Countries =
                sessionData.Countries.Values
                .Where(entry => entry.Title != string.Empty)
                .ToDictionary(entry => entry.Code, entry => entry.Title);

            var sexTypeDictionary = serverDictionaries.GetDictionary("DYID_PLAYER_SEXTYPE");
            conditionsData.SexTypes = sexTypeDictionary.ConvertDictionary();

            var tournamentTypes = serverDictionaries.GetDictionary("SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL");
            conditionsData.TournamentTypes = tournamentTypes.ConvertDictionary();

            // Maps each general wallet's protocol name to that wallet's currency code, looked up
            // by the wallet's GUID.
            conditionsData.WalletIsoCodes = sessionData.GetWalletTypes(WalletAttributes.General).Values.ToDictionary(
                wallet => wallet.ProtocolName, wallet => sessionData.GetWalletCurrencyCode(wallet.Guid));

            BLFacesConfig faceConfig = sessionData.FaceConfig;
            conditionsData.FacesByDomains = faceConfig.GroupedFacesCollection;

            var operatingSystemDictionary = serverDictionaries.GetDictionary("DYID_OPERATING_SYSTEM_TYPE");
            conditionsData.OperatingSystemTypes = operatingSystemDictionary.ConvertDictionary();

            // Poker table and tournament attributes share one shape: group title mapped to a
            // dictionary of attribute titles keyed by each entry's low part.
            conditionsData.PokerTableAttributes = GetAttributes(sessionData.PokerTableAttributeGroups,
                                                                "DYID_POKER_TABLE_ATTRIBUTE_GROUPS", "DYID_POKER_TABLE_ATTRIBUTES");

            conditionsData.TournamentAttributes = GetAttributes(sessionData.TournamentAttributeGroups,
                                                                "DYID_TOURNAMENT_ATTRIBUTE_GROUPS", "DYID_TOURNAMENT_ATTRIBUTES");

            var gameTypes = serverDictionaries.GetDictionary("DYID_STATS_GAME_TYPE");
            conditionsData.GameType = gameTypes.ConvertDictionary();

            var slotMachineAvailabilityDictionary = serverDictionaries.GetDictionary("DYID_SLOT_MACHINE_AVAILABILITY_TYPE");
            conditionsData.SlotMachineAvailabilityTypes = slotMachineAvailabilityDictionary.ConvertDictionary();

            var registrationTypes = constants.TournamentRegistrationTypes;
            // Each tournament registration type constant is paired with a fixed short label before
            // conversion.
            var tournamentRegistrationDictionary = new Dictionary<BLBaseGUID, string>
            {
                { registrationTypes.Balance, "Cash" },
                { registrationTypes.CompPoints, "CP" },
                { registrationTypes.TournamentMoney, "TM" },
                { registrationTypes.Ticket, "Ticket" },
            };
            conditionsData.TournamentRegistrationTypes = tournamentRegistrationDictionary.ConvertDictionary();

            conditionsData.SuspicionTypes = SuspicionTypeBuilder.GetSuspicionTypeDictionary(server);

            var tournamentCurrenciesCategories = new PocketWalletCategories(WalletAttributes.General, server, true).Categories;
            conditionsData.TournamentCurrencies = tournamentCurrenciesCategories.ToDictionary(
                category => category.Key, category => category.Value);
            conditionsData.Wallets = sessionData.GetWalletTypes(WalletAttributes.General);
            conditionsData.DefaultWalletCurrencyCode = sessionData.DefaultWalletCurrencyCode;

            // Casino captions and categories are filled only when the casino games feature is on.
            // Without the feature, those ConditionsData members are not set by this method.
            if (FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.CASINO_GAMES), server))
            {
                var casinoGames = casinoGamesService.GetAllGames();
                conditionsData.CasinoGamesCaptions = gameCategoriesService.GetGameCaptionsByCategoriesDictionary(casinoGames);
                var casinoGameCategories = gameCategoriesService.GetCategoriesByGames(casinoGames);
                conditionsData.CasinoGameCategories = casinoGameCategories.ConvertDictionary();
            }

            if (FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.REMOTE_CASINO_GAMES), server))
            {
                var remoteGamesCaptions = sessionData.GamesConfig.GetRemoteSystemCasinoGames();
                conditionsData.RemoteGamesCaptions = remoteGamesCaptions;
                // Each remote system name is used as both key and value.
                conditionsData.RemoteSystems = remoteGamesCaptions.Keys.ToDictionary(name => name);
            }

            var defaultLanguageCode = sessionData.Options.DefaultLanguageCode;
            bean.DefaultLanguageCode = defaultLanguageCode;
            // Languages are ordered by OrderByCode using the default language code, then keyed by
            // the code's Value.
            conditionsData.Languages = sessionData.Languages.OrderByCode(defaultLanguageCode).ToDictionary(
                language => language.Code.Value, language => language.Name);

            // Attribute settings from all groups are flattened into one dictionary keyed by
            // attribute type. A type repeated across groups would make ToDictionary throw.
            conditionsData.PlayerAttributes = sessionData.GroupPlayerAttributes
                .SelectMany(attributes => attributes.PlayerAttributeSettings).ToDictionary(
                    attribute => attribute.AttributeType, GetPlayerAttributesValue);
            conditionsData.FavoriteGamesByCategory = new GroupedFavoriteGamesService(server).GetGroupedGamesByCategoryWithTypePrefix();

            conditionsData.ClubGameTypes = sessionData.Constants.ClubGameTypes;

            bean.DefaultLanguageCode = sessionData.Options.DefaultLanguageCode;

            // Tags load outside the rule chain. LoadTags fills Tags whenever it completes, which
            // can be before or after OnLoad fires.
            usedTagsRepository.LoadUsedTags().HandledContinueWith(LoadTags);

            var accessRuleForm = new AccessRuleForm(bean);
            if (owner != null)
            {
                // With an owner, the form is shown as owned by that control; otherwise it is shown
                // without one.
                accessRuleForm.Show(owner);
            }
            else
            {
                accessRuleForm.Show();
            }

            if (ruleId != null)
            {
                // Fetches the rule settings for this single id; LoadCompleted continues the chain.
                SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_USER_ACCESS_RULES, server, new object[] { TLConverter.PrepareGUIDArray(ruleId) }, typeof(BLAccessRuleSettings), LoadCompleted);
            }
            else
            {
                // Settings given to the view constructor are kept. Otherwise a fresh settings
                // object is created for a new rule.
                if (bean.AccessRuleSettings == null)
                {
                    bean.AccessRuleSettings = new BLAccessRuleSettings(server);
                }
                // No rule fetch is needed here, so the chain starts directly at player groups.
                LoadPlayerGroups();
            }
        }

        /// <summary>
        /// Returns null when the attribute has no possible values, so that attribute type maps to
        /// null in PlayerAttributes.
        /// </summary>
        private static IReadOnlyDictionary<long, string> GetPlayerAttributesValue(PlayerAttributeSettings attributeSetting)
        {
            var possibleValues = attributeSetting.PossibleValues;
            if (possibleValues == null)
            {
                return null;
            }
            // Values are keyed by the low part of each code. Important attributes show the short
            // name too: Name "Gold" with ShortName "G" becomes "Gold (G)".
            return possibleValues.ToDictionary(
                item => item.Code.Low, item => attributeSetting.AttributeImportance == PlayerAttributeImportance.Important ? $"{item.Name} ({item.ShortName})" : item.Name);
        }

        /// <summary>
        /// Outer key is the group's title from the group dictionary; the value maps attribute
        /// entries of that group. For example, a group whose GroupId is titled "Limits", with two
        /// entry ids, gives "Limits" mapped to two low-part keys with their attribute titles.
        /// </summary>
        private Dictionary<string, IReadOnlyDictionary<long, string>> GetAttributes(IEnumerable<DictionaryEntryGroup> attributeConfig,
                                                                                    string groupDictionaryId, string attributeDictionaryId)
        {
            var attributes = serverDictionaries.GetDictionary(attributeDictionaryId);
            var attributeGroups = serverDictionaries.GetDictionary(groupDictionaryId);

            return attributeConfig.ToDictionary(
                group => attributeGroups[@group.GroupId],
                group => ConvertEntryIdsToDictionary(@group, attributes));
        }

        /// <summary>
        /// Keys on the low part of each entry GUID and takes the title from the attribute
        /// dictionary. Two entries with the same low part would make ToDictionary throw.
        /// </summary>
        private static IReadOnlyDictionary<long, string> ConvertEntryIdsToDictionary(DictionaryEntryGroup group, IReadOnlyDictionary<BLBaseGUID, string> attributes)
        {
            return group.EntryIds.ToDictionary(guid => guid.Low, guid => attributes[guid]);
        }

        /// <summary>
        /// A failed tag load leaves Tags as it was. On success, each tag is mapped to itself.
        /// </summary>
        private void LoadTags(ListCallResult<string> result)
        {
            if (!result.IsLoaded)
            {
                return;
            }

            bean.ConditionsData.Tags = result.Value.ToDictionary(tag => tag);
        }

        /// <summary>
        /// Rebuilds the poker game captions for the chosen access area. The contests tables filter
        /// area also adds the Rummy category to the sorted game categories before games are
        /// fetched.
        /// </summary>
        private void AccessAreaChanged(BLBaseGUID accessArea)
        {
            var gameFilterCategories = constants.GameFilterCategories;
            var categoriesGuids = PokerGameCategorySorter.GetGameCategories(gameFilterCategories).ToList();
            if (accessArea.Equals(bean.UserAccessAreas.ContestsTablesFilter))
            {
                categoriesGuids.Add(gameFilterCategories.Rummy);
            }
            var pokerTables = pokerTableGameService.GetGamesByCategories(categoriesGuids);
            var captionsDictionary = gameCategoriesService.GetGameCaptionsByCategoriesDictionary(pokerTables);
            bean.ConditionsData.GamesCaptions = captionsDictionary;
        }

        /// <summary>
        /// On success, takes the first settings object returned and continues with player groups.
        /// On failure, the chain ends with OnLoad(false).
        /// </summary>
        void LoadCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                bean.AccessRuleSettings = eventArgs.Objects.GetFirstElement<BLAccessRuleSettings>();
                LoadPlayerGroups();
            }
            else
            {
                bean.OnLoad?.Invoke(false);
            }
        }

        /// <summary>
        /// async void, so errors cannot reach a caller. Any exception from the fetch or the
        /// completion handler is passed to MessageHelper, and OnLoad is not invoked in that case.
        /// </summary>
        private async void LoadPlayerGroups()
        {
            try
            {
                var result = await playerGroupsRepository.GetPlayerGroupNames();
                PlayerGroupsLoadCompleted(result);
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        private void PlayerGroupsLoadCompleted(DictionaryServiceResult<BLPlayerGroupName> result)
        {
            if (result.IsLoaded)
            {
                // Group names are keyed by the short string form of each group's GUID before the
                // chain moves on to levels.
                bean.ConditionsData.PlayerGroupNames = result.Objects.ToDictionary(group => group.Guid.ToShortString(), group => group.Name);
                LoadLevels();
            }
            else
            {
                bean.OnLoad?.Invoke(false);
            }
        }

        /// <summary>
        /// Levels are fetched only when the player CP level feature is on and the editor config
        /// uses the player CP level condition type. Otherwise the chain finishes here with
        /// OnLoad(true).
        /// </summary>
        void LoadLevels()
        {
            int[] usedConditionsObjectType = { constants.ConditionObjectTypes.PlayerCpLevelType };
            if (FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.PLAYER_CP_LEVEL), server) && bean.Config.CheckConditionObjectType(usedConditionsObjectType))
            {
                SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_LEVELS_NAMES, server, typeof(BLPlayerLevelNames), LevelsLoadCompleted);
            }
            else
            {
                bean.OnLoad?.Invoke(true);
            }
        }

        /// <summary>
        /// On success, the first returned level-names object fills CompPointsLevels. OnLoad reports
        /// the call's flag either way, so a failed level load ends the chain with false.
        /// </summary>
        void LevelsLoadCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                var names = eventArgs.Objects.Cast<BLPlayerLevelNames>().First();
                bean.ConditionsData.CompPointsLevels = CreatePriorityLevelsDictionary(names.CompPointsLevels);
            }

            bean.OnLoad?.Invoke(eventArgs.IsLoaded);
        }

        /// <summary>
        /// Keyed by level priority with the level name as value. Null or empty input gives null
        /// rather than an empty dictionary, and two levels with the same priority would make Add
        /// throw.
        /// </summary>
        private static IReadOnlyDictionary<int, string> CreatePriorityLevelsDictionary(IReadOnlyDictionary<BLBaseGUID, BLPlayerLevelName> playerLevelNames)
        {
            if (playerLevelNames == null || !playerLevelNames.Any())
            {
                return null;
            }
            var result = new Dictionary<int, string>(playerLevelNames.Count);
            foreach (var name in playerLevelNames.Values)
            {
                result.Add(name.Priority, name.Name);
            }

            return result;
        }

        /// <summary>
        /// Sends whatever AccessRuleSettings the bean holds when the form invokes bean.Save.
        /// </summary>
        void Save()
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_USER_ACCESS_RULE, server, new object[] { bean.AccessRuleSettings }, typeof(BLAccessRules), SaveCompleted);
        }

        /// <summary>
        /// Notifies the form first through bean.OnSave, then external subscribers through
        /// AfterSave, using the same success flag.
        /// </summary>
        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            var isLoaded = eventArgs.IsLoaded;
            bean.OnSave?.Invoke(isLoaded);

            BLAccessRules changedRules = null;
            // Changed rules are taken only when the save succeeded and the server returned at
            // least one changed object.
            if (isLoaded && eventArgs.ChangedObjects.Any())
            {
                changedRules = eventArgs.ChangedObjects.Cast<BLAccessRules>().First();
            }

            if (AfterSave != null)
            {
                // Dispatcher.Invoke runs the AfterSave handlers synchronously on the WPF
                // application's UI thread.
                System.Windows.Application.Current.Dispatcher.Invoke(AfterSave, isLoaded, changedRules);
            }
        }
    }
}
