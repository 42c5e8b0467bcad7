/*
 * Drives a WinForms editor for player groups: it fills a shared bean with lookup data and
 * callbacks, shows the form, then loads the groups, the email templates and the bonus settings
 * asynchronously. The constructor points the bean's delegates at this class's private methods, so
 * the form's actions such as saving, editing actions, following player links and opening usages
 * call back in here. Call must run first: it fills the static lists and condition data, shows the
 * form, and then starts Load. Load fetches the groups and, when notifications are enabled, the
 * templates in parallel; only after both finish does OnLoad start the bonus-settings load, whose
 * completion raises the bean's OnLoad. Each loaded group's update is cloned into
 * _initialPlayerGroupUpdates, and Save sends that baseline with the edited updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.Usages;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups
{
    internal class ManagePlayerGroupsActionLogic
    {
        /// <summary>
        /// Shared with the form: it carries the data the form shows and the delegates the form
        /// calls, including OnLoad, OnSave and the action callbacks set on the form's side.
        /// </summary>
        private readonly ManagePlayerGroupsBean _bean;
        /// <summary>
        /// Null when the two-argument constructor is used, in which case no group is preselected
        /// after loading.
        /// </summary>
        private readonly BLBaseGUID _playerGroupId;
        private readonly IServer _server;
        private readonly IController _controller;
        /// <summary>
        /// Baseline keyed by group GUID, filled once in LoadPlayerGroupsCompleted from Clone() of
        /// each loaded group's update, so it can be compared with the live updates the form edits.
        /// </summary>
        private readonly IDictionary<BLBaseGUID, BLPlayerGroupUpdate> _initialPlayerGroupUpdates;
        private readonly EmailTemplateRepository _emailTemplateRepository;
        private readonly BLConstants _constants;
        private readonly BLSessionData _sessionData;
        private readonly ServerDictionaries _serverDictionaries;
        private readonly BonusSettingDataService _bonusSettingDataService;
        /// <summary>
        /// Shown by CheckAutoInclusionExclusionConditions only when at least one group's conditions
        /// differ from the baseline.
        /// </summary>
        private const string CONDITIONS_CHANGED_WARNING =
            "Some inclusion/exclusion conditions were changed." +
            "\nDo you want to check existing players for new conditions?" +
            "\nIt can take some time.";

        /// <summary>
        /// Session data, constants and dictionaries are all looked up per server, so one instance
        /// serves one server only.
        /// </summary>
        public ManagePlayerGroupsActionLogic(IController controller, IServer server)
        {
            this._server = server;
            this._controller = controller;
            this._sessionData = SessionDataCache.Instance[server];
            this._constants = _sessionData.Constants;
            this._serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            this._emailTemplateRepository = new EmailTemplateRepository(server);
            this._initialPlayerGroupUpdates = new Dictionary<BLBaseGUID, BLPlayerGroupUpdate>();
            // These delegate assignments are the only route by which the form reaches Save, the
            // action editors, the player links and the usage view.
            this._bean = new ManagePlayerGroupsBean
            {
                Save = Save,
                AddAction = AddAction,
                EditAction = EditAction,
                TotalIncludedPlayersLink = TotalIncludedPlayersLink,
                PermanentlyIncludedPlayersPlayersLink = PermanentlyIncludedPlayersPlayersLink,
                PermanentlyExcludedPlayersLink = PermanentlyExcludedPlayersLink,
                OpenUsage = OpenUsage,
                LoginLike = _constants.ExpValCheck.LoginLike
            };

            // Starts with an empty BonusSettingsData; OnLoadBonusSettingsData replaces it only
            // when the server load succeeds.
            var playerGroupData = new PlayerGroupData
                                      {
                                          BonusSettingsData = new BonusSettingsData(server)
                                      };
            _bean.PlayerGroupData = playerGroupData;

            var bonusTypes = _constants.BonusSettingTypes;
            // The candidate bonus types for group actions; the builder's filter result, not this
            // full list, becomes BonusTypes.
            var filteredTypes = new BLBaseGUID[]
            {
                    bonusTypes.FlatAmount,
                    bonusTypes.TicketToSettings,
                    bonusTypes.TicketToTournament,
                    bonusTypes.UpgradeCpLevel,
                    bonusTypes.OfflinePrize,
                    bonusTypes.IncludeToGroup,
                    bonusTypes.ExcludeFromGroup,
                    bonusTypes.RandomPrize,
            };
            var availableBonusTypesBuilder = new AvailablePromoBonusTypesBuilder(server);
            playerGroupData.BonusTypes = availableBonusTypesBuilder.FilterPromoBonusTypesByFeatures(filteredTypes);
            _bonusSettingDataService = new BonusSettingDataService(server);
        }

        /// <summary>
        /// The id is only used by LoadPlayerGroupsCompleted, which selects the matching group if it
        /// is among those loaded.
        /// </summary>
        public ManagePlayerGroupsActionLogic(BLBaseGUID playerGroupId, IController controller, IServer server)
            : this(controller, server)
        {
            this._playerGroupId = new BLBaseGUID(playerGroupId);
        }

        /// <summary>
        /// Builds everything that needs no server round trip, shows the form, and then calls Load;
        /// the form therefore appears before groups arrive and has to wait for the bean's OnLoad.
        /// </summary>
        public void Call()
        {
            var playerGroupData = _bean.PlayerGroupData;

            playerGroupData.ActionTriggerTypes = new Dictionary<PlayerGroupActionTriggerType, string>()
            {
                { PlayerGroupActionTriggerType.Inclusion, "On inclusion" },
                { PlayerGroupActionTriggerType.Exclusion, "On exclusion" },
            };

            // The same flag decides both whether SendNotification is offered and whether Load
            // requests email templates.
            playerGroupData.PlayerNotificationEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), _server, null);

            var actionTypes = new Dictionary<PlayerGroupActionType, string>();

            if (playerGroupData.PlayerNotificationEnabled)
            {
                actionTypes.Add(PlayerGroupActionType.SendNotification, "Send notification");
            }

            actionTypes.Add(PlayerGroupActionType.ChangePlayerStatus, "Change player status");
            actionTypes.Add(PlayerGroupActionType.GiveBonus, "Give bonus");
            actionTypes.Add(PlayerGroupActionType.IncludeToGroup, "Include to group");
            actionTypes.Add(PlayerGroupActionType.ExcludeFromGroup, "Exclude from group");

            // Resetting CP counters is offered only when the player CP level feature is present on
            // this server.
            if (FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.PLAYER_CP_LEVEL), _server, null))
            {
                actionTypes.Add(PlayerGroupActionType.ResetCpCounters, "Reset current CP counters");
            }

            playerGroupData.ActionTypes = actionTypes;

            playerGroupData.PlayerGroupRuleEditorConfigForExclusions =
                _sessionData.PlayerGroupRuleEditorConfigForExclusions.Objects;
            playerGroupData.PlayerGroupRuleEditorConfigForInclusions =
                _sessionData.PlayerGroupRuleEditorConfigForInclusions.Objects;

            var playerStatuses = _serverDictionaries.GetDictionary("DYID_PLAYER_STATUS");

            playerGroupData.PlayerStatuses = playerStatuses;
            playerGroupData.UsageTypes = _serverDictionaries.GetDictionary("DYID_PLAYER_GROUP_USAGE_TYPE");

            var referrerTypes = _serverDictionaries.GetDictionary("SYNTH_CONDITION_REFERRER_TYPE");
            var sexTypeDictionary = _serverDictionaries.GetDictionary("DYID_PLAYER_SEXTYPE");

            // Flattens the settings of every player attribute group into one map keyed by
            // attribute type; ToDictionary throws if two groups share an attribute type.
            var playerAttributesValue = _sessionData.GroupPlayerAttributes
                .SelectMany(attributes => attributes.PlayerAttributeSettings)
                .ToDictionary(attribute => attribute.AttributeType, GetPlayerAttributesValue);

            IReadOnlyDictionary<string, IReadOnlyList<BLBaseGame>> groupedGames =
                new GroupedFavoriteGamesService(_server).GetGroupedGamesByCategoryWithTypePrefix();

            var faceConfig = _sessionData.FaceConfig;

            // CompPointsLevels and PlayerGroupNames are not set here; OnLoadBonusSettingsData adds
            // them once bonus settings load successfully.
            playerGroupData.ConditionsData = new ConditionsData
                                       {
                                           ConditionObjectTypes = _constants.ConditionObjectTypes,
                                           LoginLike = _constants.ExpValCheck.LoginLike,
                                           ConditionOperationsIds = _constants.ConditionOperationsIds,
                                           PlayerStatuses = playerStatuses.ConvertDictionary(),
                                           ReferrerTypes = referrerTypes.ConvertDictionary(),
                                           SexTypes = sexTypeDictionary.ConvertDictionary(),
                                           FacesByDomains = faceConfig.GroupedFacesCollection,
                                           SuspicionTypes = SuspicionTypeBuilder.GetSuspicionTypeDictionary(_server),
                                           Countries = _sessionData.Countries.Values.Where(country => !string.IsNullOrEmpty(country.Title))
                                                .ToDictionary(country => country.Code, country => country.Title),
                                           Languages = _sessionData.Languages.OrderByCode(_sessionData.Options.DefaultLanguageCode)
                                                .ToDictionary(language => language.Code.Value, language => language.Name),
                                           PlayerAttributes = playerAttributesValue,
                                           FavoriteGamesByCategory = groupedGames,
                                           ClubGameTypes = _sessionData.Constants.ClubGameTypes,
                                           DefaultWalletCurrencyCode = _sessionData.DefaultWalletCurrencyCode
                                       };

            _bean.PlayerGroupUsageType = _constants.PlayerGroupUsageType;

            _bean.WebDocPageUrl = new WebDocPageUrl(_server.Url);

            // The form gets the bean before loading starts, so later completions can update the
            // bean the form already holds.
            var form = new ManagePlayerGroupsForm(_bean);
            form.Show();

            Load();
        }

        private static IReadOnlyDictionary<long, string> GetPlayerAttributesValue(PlayerAttributeSettings attributeSetting)
        {
            // A setting with no possible values maps to null. Important attributes show both names,
            // e.g. name "Gold" with short name "G" becomes "Gold (G)".
            return attributeSetting.PossibleValues?.ToDictionary(
                item => item.Code.Low, item =>
                                           attributeSetting.AttributeImportance == PlayerAttributeImportance.Important
                                               ? item.Name + " (" + item.ShortName + ")"
                                               : item.Name);
        }

        /// <summary>
        /// The group load always runs; the template load joins only when notifications are enabled.
        /// HandledContinueWhenAll runs OnLoad after every task in the list has finished.
        /// </summary>
        private void Load()
        {
            ICollection<Task> tasks = new List<Task>();
            tasks.Add(LoadPlayerGroups());

            if (_bean.PlayerGroupData.PlayerNotificationEnabled)
            {
                tasks.Add(LoadEmailTemplates());
            }

            Task.Factory.HandledContinueWhenAll(tasks, OnLoad);
        }

        /// <summary>
        /// Chains the bonus-settings load after the group and template loads, so
        /// OnLoadBonusSettingsData, and with it the bean's OnLoad, fires last.
        /// </summary>
        private void OnLoad(Task[] tasks)
        {
            _bonusSettingDataService.LoadBonusSettingsData().HandledContinueWith(OnLoadBonusSettingsData);
        }

        private Task LoadPlayerGroups()
        {
            // Requests all editable groups with no arguments, with results typed as BLPlayerGroup.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYER_GROUPS_FOR_EDIT, _server, new object[0], typeof (BLPlayerGroup))
                .HandledContinueWith(LoadPlayerGroupsCompleted);
        }

        /// <summary>
        /// On a failed or empty load nothing is assigned, so the bean's group list and selection
        /// stay as they were and the baseline stays empty.
        /// </summary>
        private void LoadPlayerGroupsCompleted(AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                var objects = eventArgs.Objects;

                if (objects.Any())
                {
                    // Add throws if the server returns two groups with the same GUID, since both
                    // the map and the baseline need unique keys.
                    var playerGroupsById = new Dictionary<BLBaseGUID, BLPlayerGroup>(objects.Count);
                    foreach (BLPlayerGroup playerGroup in objects)
                    {
                        playerGroupsById.Add(playerGroup.Guid, playerGroup);
                        // The baseline stores a clone, so later edits to
                        // playerGroup.PlayerGroupUpdate through the form are compared against the
                        // state at load time.
                        _initialPlayerGroupUpdates.Add(new BLBaseGUID(playerGroup.Guid), playerGroup.PlayerGroupUpdate.Clone());
                    }

                    var groupList = new List<BLPlayerGroup>(playerGroupsById.Values);
                    // Sort orders groups by BLPlayerGroup's own comparison before they reach the
                    // form.
                    groupList.Sort();

                    _bean.PlayerGroups = groupList;

                    // Preselects only when an id was given and it matches a loaded group;
                    // otherwise SelectedPlayerGroup is left unset.
                    if (_playerGroupId != null && playerGroupsById.ContainsKey(_playerGroupId))
                    {
                        _bean.SelectedPlayerGroup = playerGroupsById[_playerGroupId];
                    }
                }
            }
        }

        private Task LoadEmailTemplates()
        {
            BLEmailTemplateTypes templateTypes = _constants.EmailTemplateTypes;

            return _emailTemplateRepository.GetMailTemplateItems(templateTypes.PlayerGroups)
                .HandledContinueWith(LoadTemplatesCompleted);
        }

        /// <summary>
        /// Templates are assigned only on success; on failure EmailTemplates keeps whatever value
        /// it had.
        /// </summary>
        private void LoadTemplatesCompleted(DictionaryServiceResult<BLEntityItem> result)
        {
            if (result.IsLoaded)
            {
                _bean.PlayerGroupData.EmailTemplates = ComboUtils.GetGuidItemViewModels(result.Objects);
            }
        }

        /// <summary>
        /// Returns null for a null or empty map; otherwise keys names by priority, e.g. levels with
        /// priority 1 "Bronze" and 2 "Silver" give {1: "Bronze", 2: "Silver"}. Two levels with the
        /// same priority make ToDictionary throw.
        /// </summary>
        private static IReadOnlyDictionary<int, string> CreatePriorityLevelsDictionary
        (IReadOnlyDictionary<BLBaseGUID, BLPlayerLevelName> playerLevelNames)
        {
            if (playerLevelNames == null || !playerLevelNames.Any())
            {
                return null;
            }
            return playerLevelNames.Values
                .ToDictionary(playerLevel => playerLevel.Priority, playerLevel => playerLevel.Name);
        }

        /// <summary>
        /// The conditions data and bonus settings change only on success, but the bean's OnLoad is
        /// raised in both cases with the success flag, so the form learns about failures too.
        /// </summary>
        private void OnLoadBonusSettingsData(CallResult<BonusSettingsData> result)
        {
            if (result.IsLoaded)
            {
                BonusSettingsData bonusSettingsData = result.Value;

                var conditionsData = _bean.PlayerGroupData.ConditionsData;

                conditionsData.CompPointsLevels = CreatePriorityLevelsDictionary(bonusSettingsData.CompPointLevels);

                // Group names are keyed by ToShortString() of each group GUID, the form the
                // conditions data uses for group references.
                conditionsData.PlayerGroupNames = bonusSettingsData.PlayerGroupNames
                    .ToDictionary(group => group.Key.ToShortString(), group => group.Value.Name);

                _bean.PlayerGroupData.BonusSettingsData = bonusSettingsData;
            }
            _bean.OnLoad?.Invoke(result.IsLoaded);
        }

        /// <summary>
        /// Returns true only when some group's inclusion or exclusion conditions changed and the
        /// user answers Yes. Groups with a GUID found in the baseline are compared with their
        /// snapshot, while new groups (null GUID or not in the baseline) use the overload that
        /// takes no baseline. The loop stops at the first change found.
        /// </summary>
        private bool CheckAutoInclusionExclusionConditions(ICollection<BLPlayerGroupUpdate> playerGroupUpdates)
        {
            var isConditionsChanged = false;

            foreach (var playerGroupUpdate in playerGroupUpdates)
            {
                var groupGuid = playerGroupUpdate.Guid;
                if (groupGuid != null && _initialPlayerGroupUpdates.ContainsKey(groupGuid))
                {
                    var initialPlayerGroupUpdate = _initialPlayerGroupUpdates[groupGuid];
                    if (!playerGroupUpdate.CheckAutoInclusionExclusionConditions(initialPlayerGroupUpdate))
                    {
                        isConditionsChanged = true;
                        break;
                    }
                }
                else
                {
                    if (!playerGroupUpdate.CheckAutoInclusionExclusionConditions())
                    {
                        isConditionsChanged = true;
                        break;
                    }
                }
            }

            // The && short-circuits, so the question dialog appears only when a change was found;
            // with no change the result is false and no dialog is shown.
            return isConditionsChanged && MessageHelper.ShowQuestionMessage(CONDITIONS_CHANGED_WARNING)
               == DialogResult.Yes;
        }

        /// <summary>
        /// Collects the current update of every group in the bean, asks whether existing players
        /// should be rechecked, and sends the updates, the baseline and that answer in one call.
        /// SaveCompleted passes the outcome back to the form.
        /// </summary>
        private void Save()
        {
            // Reads _bean.PlayerGroups, which LoadPlayerGroupsCompleted sets after a load that
            // returns at least one group.
            ICollection<BLPlayerGroupUpdate> playerGroupUpdates =
                _bean.PlayerGroups.Select(playerGroup => playerGroup.PlayerGroupUpdate).ToList();
            var checkAutoInclusionExclusion = CheckAutoInclusionExclusionConditions(playerGroupUpdates);
            var args = new BLSetPlayerGroupsArgs(playerGroupUpdates, _initialPlayerGroupUpdates, checkAutoInclusionExclusion);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYER_GROUPS, _server, new object[]
                                                                                       {
                                                                                           args.CreateTransport()
                                                                                       }, typeof (BLPlayerGroupListItem),
                                            SaveCompleted);
        }

        /// <summary>
        /// Reports only the success flag to the form, and only when the form has set OnSave.
        /// </summary>
        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (_bean.OnSave != null)
            {
                _bean.OnSave(eventArgs.IsLoaded);
            }
        }

        /// <summary>
        /// The new action is bound to the GUID of the currently selected group, so a group must be
        /// selected before this runs; the editor's result goes to the bean's OnAddAction.
        /// </summary>
        private void AddAction(Control parentControl)
        {
            var playerGroupActionEditor = new PlayerGroupActionTriggerActionLogic(_bean.PlayerGroupData, _server, _bean.SelectedPlayerGroup.Guid)
                                 { OnChangeAction = _bean.OnAddAction };

            playerGroupActionEditor.Call(parentControl);
        }

        /// <summary>
        /// Opens the same editor class on an existing action and its trigger type, for the selected
        /// group, and forwards the result to the bean's OnEditAction.
        /// </summary>
        private void EditAction(BLPlayerGroupTriggerAction playerGroupTriggerAction,
            PlayerGroupActionTriggerType actionTriggerType,
            Control parentControl)
        {
            var playerGroupActionEditor = new PlayerGroupActionTriggerActionLogic(playerGroupTriggerAction, actionTriggerType, _bean.PlayerGroupData,
                                                                                  _server, _bean.SelectedPlayerGroup.Guid)
                                              { OnChangeAction = _bean.OnEditAction };

            playerGroupActionEditor.Call(parentControl);
        }

        /// <summary>
        /// The three link methods differ only in the link key they pass to PlayersLink.
        /// </summary>
        private void TotalIncludedPlayersLink(BLBaseGUID playerGroupId)
        {
            PlayersLink(playerGroupId, "PLAYERS_LINK_FROM_PLAYER_GROUP_TOTAL");
        }

        private void PermanentlyIncludedPlayersPlayersLink(BLBaseGUID playerGroupId)
        {
            PlayersLink(playerGroupId, "PLAYERS_LINK_PLAYER_GROUP_INCLUDED");
        }

        private void PermanentlyExcludedPlayersLink(BLBaseGUID playerGroupId)
        {
            PlayersLink(playerGroupId, "PLAYERS_LINK_PLAYER_GROUP_EXCLUDED");
        }

        /// <summary>
        /// Navigates with a single list item for the group; the link key picks which player list
        /// the links manager opens.
        /// </summary>
        private void PlayersLink(BLBaseGUID playerGroupId, string linKey)
        {
            _controller.LinksManager.Goto(new[]
                                              {
                                                  new BLPlayerGroupListItem(playerGroupId, _server),
                                              }, linKey);
        }

        /// <summary>
        /// Opens the usage view for one usage of a group, sharing this controller's links manager,
        /// and passes loaded usages to the bean's OnLoadUsages.
        /// </summary>
        private void OpenUsage(BLPlayerGroup playerGroup, BLPlayerGroupUsage playerGroupUsage, Control owner)
        {
            var playerGroupUsagesActionLogic = new PlayerGroupUsagesActionLogic(playerGroupUsage, playerGroup, _server, _controller.LinksManager)
                                                   { OnLoadUsages = _bean.OnLoadUsages };
            playerGroupUsagesActionLogic.Call(owner);
        }
    }
}
