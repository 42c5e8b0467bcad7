/*
 * Runs the contest-setting editor for creating, editing and cloning a contest setting. The
 * constructor builds the server-bound services and one shared bean, which holds four
 * bonus-settings sub-beans and receives Save as a delegate. Each public entry point sets the
 * operation type on the bean and then calls Init. Init fills the bean from session constants and
 * dictionaries, builds the access-rule and per-contest-type view models, and shows the window.
 * Only after that do the awaited loads fill the bean, so Init must always run first. Save writes
 * the setting, reports success through two callbacks, shows cash-drop notices and logic errors,
 * and passes exceptions to MessageHelper.ProcessError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
	/// <summary>
	/// Holds one bean per instance; every Init and load step writes into it, so each instance
	/// serves one editor window.
	/// </summary>
	class ContestSettingActionLogic
	{
		/// <summary>
		/// Editor-wide messenger shared by the players access-rule view model, the paytable and
		/// final-prize view models, the settings view model and several contest parameter view
		/// models, so they can exchange messages.
		/// </summary>
		private readonly Messenger messenger = new Messenger();

		/// <summary>
		/// Raised after every save attempt with the result of the server call, alongside the bean's
		/// own OnSave callback.
		/// </summary>
		public Action<bool> OnSave;

		private readonly IServer server;
		private readonly ILinksManager linksManager;
		/// <summary>
		/// Central state for the window; it is filled by Init and the loads, and read by the view
		/// models and by Save.
		/// </summary>
		private readonly ContestSettingBean bean;

		/// <summary>
		/// These four action logics each own one of the bean's bonus-settings sub-beans and are
		/// held only as references after construction.
		/// </summary>
		private readonly BonusSettingsActionLogic instantPrizeBonusSettingsActionLogic;
		private readonly BonusSettingsActionLogic missionInstantPrizeBonusSettingsActionLogic;
		private readonly BonusSettingsActionLogic cashDropPrizeBonusSettingsActionLogic;
		private readonly BonusSettingsActionLogic cashDropPrizeByStakeBonusSettingsActionLogic;

		private readonly BLSessionData sessionData;
		private readonly BLConstants constants;
		private readonly ServerDictionaries serverDictionaries;

		private readonly AccessRuleRepository accessRuleRepository;
		private readonly CasinoGamesService casinoGamesService;
		private readonly PokerGameCategoriesService gameCategoriesService;
		private readonly ContestSettingRepository contestSettingRepository;
		private readonly ContestPaytableTemplateRepository contestPaytableTemplateRepository;
		private readonly ContestEditorConfigService contestEditorConfigService;
		private readonly BonusSettingDataService bonusSettingDataService;

		private readonly FeaturesService featuresService;

		public ContestSettingActionLogic(IServer server, ILinksManager linksManager)
		{
			this.server = server;
			this.linksManager = linksManager;

			// Session data, constants and dictionaries come from process-wide caches keyed by
			// server, so these lines only look up what is already cached for this server.
			sessionData = SessionDataCache.Instance[server];
			constants = sessionData.Constants;
			serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);

			featuresService = new FeaturesService(server);

			contestSettingRepository = new ContestSettingRepository(server);
			contestEditorConfigService = new ContestEditorConfigService(contestSettingRepository, SessionDataCache.Instance, server);
			contestPaytableTemplateRepository = new ContestPaytableTemplateRepository(server);
			accessRuleRepository = new AccessRuleRepository(server);
			casinoGamesService = new CasinoGamesService(server);
			gameCategoriesService = new PokerGameCategoriesService(sessionData.GamesConfig, constants.GameFilterCategories, constants.ClubGameTypes);

			// The bean gets Save as a delegate, so the window triggers saving without holding a
			// reference to this class.
			bean = new ContestSettingBean
				{
					ServerUrl = server.Url,
					OnWalletChanged = OnWalletChanged,
					Save = Save
				};

			var types = constants.BonusSettingTypes;
			// This list of bonus setting types is passed to the builder together with the server
			// features; the resulting bonus type list is shared by all four bonus-settings action
			// logics.
			var forbiddenBonusTypes = new BLBaseGUID[] { types.FlatAmount, types.TicketToSettings, types.TicketToTournament,
																 types.UpgradeCpLevel, types.OfflinePrize, types.IncludeToGroup, types.ExcludeFromGroup,
																 types.RandomPrize };
			// All four sub-beans start with the same BonusSettingsData instance;
			// LoadBonusSettingsData later replaces it on all four when the server load succeeds.
			var bonusSettingsData =new BonusSettingsData(server);
			var bonusTypes=new AvailablePromoBonusTypesBuilder(server).FilterPromoBonusTypesByFeatures(forbiddenBonusTypes);
			
			bean.InstantPrizeBonusSettingsBean = new BonusSettingsBean { BonusSettingsData = bonusSettingsData };
			instantPrizeBonusSettingsActionLogic = new BonusSettingsActionLogic(bean.InstantPrizeBonusSettingsBean, bonusTypes, server);

			bean.MissionInstantPrizeBonusSettingsBean = new BonusSettingsBean { BonusSettingsData = bonusSettingsData };
			missionInstantPrizeBonusSettingsActionLogic =
				new BonusSettingsActionLogic(bean.MissionInstantPrizeBonusSettingsBean, bonusTypes, server);

			bean.CashDropPrizeBonusSettingsBean = new BonusSettingsBean { BonusSettingsData = bonusSettingsData };
			cashDropPrizeBonusSettingsActionLogic = new BonusSettingsActionLogic(bean.CashDropPrizeBonusSettingsBean, bonusTypes, server);

			bean.CashDropPrizeByStakeBonusSettingsBean = new BonusSettingsBean { BonusSettingsData = bonusSettingsData };
			cashDropPrizeByStakeBonusSettingsActionLogic =
				new BonusSettingsActionLogic(bean.CashDropPrizeByStakeBonusSettingsBean, bonusTypes, server);

			bonusSettingDataService = new BonusSettingDataService(server);
		}

		private SCLPocketCardsValidator GetSclPocketCardsValidator()
		{
			return new SCLPocketCardsValidator(contestSettingRepository);
		}

		private void OnWalletChanged()
		{
		}

		/// <summary>
		/// Must run before any load, because the loads write into view models and the mission bean
		/// created here, and GetDataTasks reads AvailableFeatures set here. The window is shown at
		/// the end, before the data arrives; the view models are filled later through SetData and
		/// the bean callbacks.
		/// </summary>
		private void Init()
		{
			bean.ClubGameTypes = constants.ClubGameTypes;

			// One navigation service backs three table view models; only the required-rule view
			// model does not allow an empty selection.
			AccessRuleNavigationService tablesAccessRuleNavigationService = CreateTableAccessRuleNavigationService();
			bean.TablesAccessRuleViewModel = new AccessRuleSingleSelectionViewModel(tablesAccessRuleNavigationService) { AllowNullItem = true };
			bean.TablesRequiredAccessRuleViewModel = new AccessRuleSingleSelectionViewModel(tablesAccessRuleNavigationService);
			bean.CashDropTablesAccessRuleViewModel = new AccessRuleSingleSelectionViewModel(tablesAccessRuleNavigationService) { AllowNullItem = true };

			AccessRuleNavigationService tournamentAccessRuleNavigationService = CreateTournamentAccessRuleNavigationService();
			bean.TournamentsAccessRuleViewModel = new AccessRuleSingleSelectionViewModel(tournamentAccessRuleNavigationService) { AllowNullItem = true };

			AccessRuleNavigationService casinoAccessRuleNavigationService = CreateCasinoAccessRuleNavigationService();
			bean.CasinoAccessRuleViewModel = new AccessRuleSingleSelectionViewModel(casinoAccessRuleNavigationService) { AllowNullItem = true };

			var playerAccessRuleNavigationService =
				new PlayerAccessRuleNavigationService(server, new[] { UserAccessAreas.ContestsPlayersFilter });
			// Only the players view model is given the editor messenger.
			bean.PlayersAccessRuleViewModel = new AccessRuleSingleSelectionViewModel(playerAccessRuleNavigationService, messenger) { AllowNullItem = true };

			IReadOnlyList<BLWalletType> generalWallets = sessionData.GetWalletTypes(WalletAttributes.General).Values.ToList();
			// Both maps cover only general wallets, keyed by wallet Guid;
			// CreateParametersViewModel later looks up the default wallet in the currency-code
			// map.
			bean.CashTokenWalletCurrencyCodes = generalWallets.ToDictionary(walletType => walletType.Guid, walletType => sessionData.GetWalletCurrencyCode(walletType.Guid));
			bean.CashTokenWalletNames = generalWallets.ToDictionary(walletType => walletType.Guid, walletType => walletType.Name);

			bean.DefaultWalletId = sessionData.Options.DefaultWalletId;
			bean.FormatProvider = sessionData.ServerFormatProvider;
			bean.WalletFormatProvider = sessionData.ServerFormatProvider;
			bean.WebDocPageUrl = new WebDocPageUrl(server.Url);

			var currencyAttr = WalletAttribute.CurrencyCode;
			// Unlike the maps above, this one covers every wallet type that has the currency-code
			// attribute.
			bean.CurrencyWalletCodes = sessionData.GetWalletTypes(currencyAttr).Keys.ToDictionary(walletId => walletId, walletId => sessionData.GetWalletCurrencyCode(walletId));
			bean.CurrencyWallets = new WalletSelectorService(server).GetCategories(currencyAttr);

			bean.MissionBasedContestBean = new MissionBasedContestBean
				{
					InstantPrizeBonusSettingsBean = bean.MissionInstantPrizeBonusSettingsBean,
					WebDocPageUrl = bean.WebDocPageUrl
				};

			var featureKeys = new[]
			{
				FeatureKeys.POKER_RING_GAMES,
				FeatureKeys.LOTTERIES,
				FeatureKeys.TOURNAMENTS,
				FeatureKeys.RING_GAMES_BASE,
				FeatureKeys.CASINO_GAMES,
				FeatureKeys.REMOTE_CASINO_GAMES,
				FeatureKeys.MULTIPLE_GENERAL_WALLETS
			};
			// Keeps only the keys from this list that the server reports as enabled; later steps
			// check this list for casino games and lotteries.
			bean.AvailableFeatures = featureKeys.Where(key => featuresService.HasFeature(key)).ToList();

			bean.DefaultLanguageCode = sessionData.Options.DefaultLanguageCode;
			bean.Languages = sessionData.Languages;

			var contestTypeEnumConverter = new ContestTypeEnumConverter(constants.LeaderboardTypes);
			// Depends on OperationType already being set by the caller, because the Edit flag is
			// passed to the group query. Each group's server-keyed names are converted into a map
			// keyed by ContestType.
			bean.ContestGroups = new ContestGroupsService(server)
				.GetContestGroups(bean.OperationType == OperationType.Edit)
				.ToDictionary(
					group => group.Key,
					group => (IReadOnlyDictionary<ContestType, string>) ((EnumConverter<ContestType, BLBaseGUID>) contestTypeEnumConverter).ConvertDictionary(group.Value));

			var periodEnumConverter = new ContestSchedulePeriodEnumConverter(constants.LeaderboardSchedulePeriodIds);
			// Each dictionary is converted from server GUID keys to enum keys through the
			// EnumConverter base type built from the matching constants.
			bean.ScheduleTypes = ((EnumConverter<ContestSchedulePeriod, BLBaseGUID>) periodEnumConverter).ConvertDictionary((IDictionary<BLBaseGUID, string>) serverDictionaries.GetDictionary("SYNTH_LEADERBOARD_SETTINGS_PERIODS"));
			bean.PeriodsDictionary = ((EnumConverter<ContestSchedulePeriod, BLBaseGUID>) periodEnumConverter).ConvertDictionary((IDictionary<BLBaseGUID, string>) serverDictionaries.GetDictionary("SYNTH_LEADERBOARD_SETTINGS_PERIOD"));
			bean.ShowContestPeriodTypes = ((EnumConverter<ShowInactiveContestsPeriodType, BLBaseGUID>) new ShowInactiveContestsPeriodTypeEnumConverter(constants.ShowInactiveContestsPeriod)).ConvertDictionary((IDictionary<BLBaseGUID, string>) serverDictionaries.GetDictionary("DYID_SHOW_INACTIVE_CONTESTS_PERIOD"));
			bean.ContestStatusesDictionary = ((EnumConverter<ContestSettingStatus, BLBaseGUID>) new ContestSettingStatusEnumConverter(constants.LeaderboardSettingsStatusIds)).ConvertDictionary((IDictionary<BLBaseGUID, string>) serverDictionaries.GetDictionary("DYID_CONTEST_SETTINGS_STATUS"));
			bean.CashDropPayoutDateType = constants.CashDropPayoutDateType;

			bean.TimeZoneIds = sessionData.TimeZoneIds;

			bean.LotteryPokerCombination = serverDictionaries.GetDictionary("DYID_LOTTERY_POKER_COMBINATION");

			var remoteSystemGameCaptionsDictionary = sessionData.GamesConfig.GetRemoteSystemCasinoGames();
			var remoteSystemCurrenciesDictionary = new PocketWalletCategories(
				WalletAttributes.General, server, true).Categories;
			var tournamentAttributes = serverDictionaries.GetDictionary("DYID_TOURNAMENT_ATTRIBUTES");
			var tournamentAttributeGroups = serverDictionaries.GetDictionary("DYID_TOURNAMENT_ATTRIBUTE_GROUPS");

			bean.ConditionsData = new ConditionsData
				{
					LoginLike = constants.ExpValCheck.LoginLike,
					ConditionObjectTypes = constants.ConditionObjectTypes,
					ConditionOperationsIds = constants.ConditionOperationsIds,
					RemoteGamesCaptions = remoteSystemGameCaptionsDictionary,
					RemoteSystems = remoteSystemGameCaptionsDictionary.Keys.ToDictionary(name => name, name => name),
					TournamentCurrencies = remoteSystemCurrenciesDictionary.ToDictionary(category => category.Key, category => category.Value),
					Wallets = sessionData.GetWalletTypes(WalletAttributes.General),
					TournamentAttributes = sessionData.TournamentAttributeGroups.ToDictionary(group => tournamentAttributeGroups[group.GroupId], group => (IReadOnlyDictionary<long, string>) group.EntryIds.ToDictionary(guid => guid.Low, guid => tournamentAttributes[guid])),
					WalletIsoCodes = generalWallets.ToDictionary(wallet => wallet.ProtocolName, wallet => sessionData.GetWalletCurrencyCode(wallet.Guid))
				};

			// Casino game captions are fetched only when the casino feature is enabled, so
			// CasinoGamesCaptions stays unset otherwise.
			if (bean.AvailableFeatures.Contains(FeatureKeys.CASINO_GAMES))
			{
				bean.ConditionsData.CasinoGamesCaptions =
					gameCategoriesService.GetGameCaptionsByCategoriesDictionary(casinoGamesService.GetAllGames());
			}
			if (bean.AvailableFeatures.Contains(FeatureKeys.LOTTERIES))
			{
				InitGames();
			}

			var paytableTemplateNavigationService
				= new ContestPaytableTemplateNavigationService(server);
			// Creates one parameters view model per contest type in the server's contest type
			// dictionary. A type with no case in CreateParametersViewModel throws there, which
			// aborts Init and ends in the entry point's catch.
			var subViewModels = ((EnumConverter<ContestType, BLBaseGUID>) contestTypeEnumConverter)
				.ConvertDictionary((IDictionary<BLBaseGUID, string>) serverDictionaries.GetDictionary("DYID_CONTEST_TYPE"))
				.Keys.ToDictionary(contestType => contestType, CreateParametersViewModel);
			var contestPaytableTemplateViewModel =
				new ContestPaytableTemplateViewModel(paytableTemplateNavigationService, messenger) { AllowNullItem = true };
			var leaderboardsSettingsPageViewModel = new FinalPrizesViewModel(contestPaytableTemplateViewModel, messenger);
			var groupedGamesViewModel = new GroupedMultiSelectViewModel<string>();
			groupedGamesViewModel.Init(sessionData.FaceConfig.GroupedFacesCollection);

			var viewModel = new ContestSettingsViewModel(
				leaderboardsSettingsPageViewModel, groupedGamesViewModel, subViewModels, messenger);
			// The view model receives the bean before the window is created and shown.
			viewModel.Init(bean);

			var window = new ContestSettingsWindow(viewModel);

			window.Show();
		}

		/// <summary>
		/// Shorthand for the access-area GUIDs in the session constants.
		/// </summary>
		private BLUserAccessAreas UserAccessAreas
		{
			get
			{
				return constants.UserAccessAreas;
			}
		}

		private OtherAccessRuleNavigationService CreateCasinoAccessRuleNavigationService()
		{
			return CreateAccessRuleNavigationService(UserAccessAreas.ContestsCasinoGamesFilter);
		}

		private OtherAccessRuleNavigationService CreateTournamentAccessRuleNavigationService()
		{
			return CreateAccessRuleNavigationService(UserAccessAreas.ContestsTournamentsFilter);
		}

		private OtherAccessRuleNavigationService CreateTableAccessRuleNavigationService()
		{
			return CreateAccessRuleNavigationService(UserAccessAreas.ContestsTablesFilter);
		}

		/// <summary>
		/// Each navigation service covers exactly one access area; the third argument is passed as
		/// null.
		/// </summary>
		private OtherAccessRuleNavigationService CreateAccessRuleNavigationService(BLBaseGUID accessRuleType)
		{
			return new OtherAccessRuleNavigationService(server, new[] { accessRuleType }, null);
		}

		/// <summary>
		/// async void, so callers cannot await it. Any failure in Init or the loads is caught here
		/// and reported. The new empty ContestSetting and the Create type are set before Init,
		/// which reads the operation type.
		/// </summary>
		public async void Create()
		{
			try
			{
				bean.ContestSetting = new ContestSetting();
				bean.OperationType = OperationType.Create;
				Init();

				await LoadCreate();
			}
			catch (Exception exception)
			{
				MessageHelper.ProcessError(exception);
			}
		}

		/// <summary>
		/// The operation type is set before Init, so the contest group list is built for editing.
		/// The optional cancel callback is stored on the bean.
		/// </summary>
		public async void Edit(BLBaseGUID contestSettingId, System.Windows.Forms.Control owner = null, Action onCancel = null)
		{
			try
			{
				bean.OperationType = OperationType.Edit;
				bean.OnCancel = onCancel;
				Init();
				await LoadEdit(contestSettingId);
			}
			catch (Exception exception)
			{
				MessageHelper.ProcessError(exception);
			}
		}

		/// <summary>
		/// Presets the contest type on the bean, then runs the plain edit flow.
		/// </summary>
		public void Edit(BLBaseGUID contestSettingId, ContestType contestType, ContestSchedulePeriod scheduleType)
		{
			bean.ContestType = contestType;
			Edit(contestSettingId);
		}

		/// <summary>
		/// Runs Init and then the edit load, after which LoadClone turns the loaded setting into a
		/// new one.
		/// </summary>
		public async void Clone(BLBaseGUID contestSettingId, ContestType contestType, ContestSchedulePeriod scheduleType)
		{
			try
			{
				bean.OperationType = OperationType.Clone;
				bean.ContestType = contestType;
				Init();
				await LoadClone(contestSettingId);
			}
			catch (Exception exception)
			{
				MessageHelper.ProcessError(exception);
			}
		}

		/// <summary>
		/// Called from Init only when the lotteries feature is on. It keeps the poker game types
		/// from this fixed list that exist in the games config, takes their values and sorts them
		/// with the default comparer.
		/// </summary>
		private void InitGames()
		{
			var availableGameTypes = new[]
			{
				constants.ClubGameTypes.TexasHoldem,
				constants.ClubGameTypes.Omaha,
				constants.ClubGameTypes.OmahaHighLow,
				constants.ClubGameTypes.Omaha5Card,
				constants.ClubGameTypes.Omaha5CardHighLow,
				constants.ClubGameTypes.Stud7Card,
				constants.ClubGameTypes.Stud7CardHighLow,
				constants.ClubGameTypes.ReverseHoldem,
				constants.ClubGameTypes.Poker3X4,
				constants.ClubGameTypes.Draw5Card,
			};
			var games = sessionData.GamesConfig.PokerGameTypesDictionary
				.Where(pair => availableGameTypes.Contains(pair.Key))
				.Select(pair => pair.Value).ToList();

			games.Sort();
			bean.GamesTypes = games;
		}

		/// <summary>
		/// When the call did not load, bean.ContestSetting is left unchanged; otherwise the first
		/// returned object becomes the edited setting.
		/// </summary>
		private void LoadCompleted(AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
			{
				bean.ContestSetting = eventArgs.Objects.Cast<ContestSetting>().First();
			}
		}

		/// <summary>
		/// Uses configResult.Value without checking a load flag, then copies the mission type
		/// groups into the mission bean created in Init.
		/// </summary>
		private async Task LoadConfig()
		{
			CallResult<ContestEditorConfig> configResult = await contestEditorConfigService.Call();
			bean.ContestEditorConfig = configResult.Value;
			bean.MissionBasedContestBean.MissionGroups = bean.ContestEditorConfig.MissionTypeGroups;
		}

		private async Task LoadContestSetting(BLBaseGUID contestSettingId)
		{
			AsyncCallEventArgs result = await contestSettingRepository.GetContestSetting(contestSettingId);
			LoadCompleted(result);
		}

		/// <summary>
		/// Starts the tasks at once, because calling each async method begins its work. The list
		/// therefore runs in parallel once it is awaited, and the exchange-rate load is added only
		/// when the casino feature is on.
		/// </summary>
		private IEnumerable<Task> GetDataTasks()
		{
			var tasks = new List<Task>
			{
				LoadConfig(),
				LoadRules(),
				LoadPaytableTemplates()
			};

			if (bean.AvailableFeatures.Contains(FeatureKeys.CASINO_GAMES))
			{
				tasks.Add(LoadExchangeRates());
			}

			return tasks;
		}

		/// <summary>
		/// Bonus settings data is loaded only after all parallel loads finish, so the bean's OnLoad
		/// callback fires last. If any parallel task throws, WhenAll throws and that step never
		/// runs.
		/// </summary>
		private async Task LoadCreate()
		{
			await Task.WhenAll(GetDataTasks());
			await LoadBonusSettingsData();
		}

		/// <summary>
		/// The contest setting load joins the shared parallel tasks instead of running before them.
		/// </summary>
		private async Task LoadEdit(BLBaseGUID contestSettingId)
		{
			await Task.WhenAll(GetDataTasks().Concat(new[]
				{
					LoadContestSetting(contestSettingId)
				}));
			await LoadBonusSettingsData();
		}

		/// <summary>
		/// After the full edit load, it clears the Id and the converted total paid, sets the status
		/// to Enabled and copies missions for mission-based settings, so that saving creates a new
		/// setting.
		/// </summary>
		private async Task LoadClone(BLBaseGUID contestSettingId)
		{
			await LoadEdit(contestSettingId);

			ContestSetting contestSetting = bean.ContestSetting;
			if (bean.OperationType == OperationType.Clone)
			{
				contestSetting.Id = null;
				contestSetting.Status = ContestSettingStatus.Enabled;

				if (contestSetting.ContestSettingParameters is MissionBasedContestSettingParameters missionBasedContestSettingParameters)
				{
					missionBasedContestSettingParameters.CloneMissions();
				}
				contestSetting.ConvertedTotalPaid = null;
			}
		}

		/// <summary>
		/// The templates are stored keyed by Guid only on success, but the callback is invoked
		/// either way with the load flag.
		/// </summary>
		private async Task LoadPaytableTemplates()
		{
			AsyncCallEventArgs result = await contestPaytableTemplateRepository.GetContestPayoutTemplates();
			bool loaded = result.IsLoaded;
			if (loaded)
			{
				bean.PaytableTemplates = result.Objects.Cast<ContestPaytableTemplate>()
					.ToDictionary(paytableTemplate => paytableTemplate.Guid, paytableTemplate => paytableTemplate);
			}
			bean.OnPaytableTemplatesLoaded?.Invoke(loaded);
		}

		/// <summary>
		/// Loads rules for all four contest access areas in a single call; the results are split by
		/// area in AccessRulesLoadCompleted.
		/// </summary>
		private async Task LoadRules()
		{
			var accessAreas = constants.UserAccessAreas;
			var accessAreaGuids = new[]
			{
				accessAreas.ContestsTablesFilter,
				accessAreas.ContestsTournamentsFilter,
				accessAreas.ContestsCasinoGamesFilter,
				accessAreas.ContestsPlayersFilter,
			};
			DictionaryServiceResult<BLAccessRuleItem> result = await accessRuleRepository.LoadRules(null, accessAreaGuids);
			AccessRulesLoadCompleted(result);
		}

		/// <summary>
		/// Returns the subset of rules whose AccessArea equals the given area; an empty list
		/// results when none match.
		/// </summary>
		private static IReadOnlyList<BLAccessRuleItem> GetAccessRules(BLBaseGUID accessArea, IReadOnlyList<BLAccessRuleItem> accessRules)
		{
			return accessRules.Where(rule => rule.AccessArea.Equals(accessArea)).ToList();
		}

		/// <summary>
		/// Relies on Init having created the access-rule view models and the mission bean. On a
		/// failed load nothing is set, and the view models keep no data.
		/// </summary>
		private void AccessRulesLoadCompleted(DictionaryServiceResult<BLAccessRuleItem> result)
		{
			if (result.IsLoaded)
			{
				IReadOnlyList<BLAccessRuleItem> accessRules = result.Objects;

				BLUserAccessAreas accessAreas = constants.UserAccessAreas;

				// The same table rule list feeds three view models and the mission bean.
				IReadOnlyList<BLAccessRuleItem> tableAccessRules = GetAccessRules(accessAreas.ContestsTablesFilter, accessRules);
				bean.TablesAccessRuleViewModel.SetData(tableAccessRules);
				bean.TablesRequiredAccessRuleViewModel.SetData(tableAccessRules);
				bean.CashDropTablesAccessRuleViewModel.SetData(tableAccessRules);
				bean.MissionBasedContestBean.TablesAccessRules = tableAccessRules;

				IReadOnlyList<BLAccessRuleItem> tournamentAccessRules = GetAccessRules(accessAreas.ContestsTournamentsFilter, accessRules);
				bean.TournamentsAccessRuleViewModel.SetData(tournamentAccessRules);
				bean.MissionBasedContestBean.TournamentsAccessRules = tournamentAccessRules;

				IReadOnlyList<BLAccessRuleItem> casinoAccessRules = GetAccessRules(accessAreas.ContestsCasinoGamesFilter, accessRules);
				bean.CasinoAccessRuleViewModel.SetData(casinoAccessRules);
				bean.MissionBasedContestBean.CasinoAccessRules = casinoAccessRules;

				IReadOnlyList<BLAccessRuleItem> playerAccessRules = GetAccessRules(accessAreas.ContestsPlayersFilter, accessRules);
				bean.PlayersAccessRuleViewModel.SetData(playerAccessRules);
			}
		}

		/// <summary>
		/// On success the loaded data replaces the placeholder on all four sub-beans. OnLoad is
		/// invoked with the load flag whether or not the load succeeded.
		/// </summary>
		private async Task LoadBonusSettingsData()
		{
			CallResult<BonusSettingsData> result = await bonusSettingDataService.LoadBonusSettingsData();
			if (result.IsLoaded)
			{
				var bonusSettingsData = result.Value;
				bean.InstantPrizeBonusSettingsBean.BonusSettingsData = bonusSettingsData;
				bean.MissionInstantPrizeBonusSettingsBean.BonusSettingsData = bonusSettingsData;
				bean.CashDropPrizeBonusSettingsBean.BonusSettingsData = bonusSettingsData;
				bean.CashDropPrizeByStakeBonusSettingsBean.BonusSettingsData = bonusSettingsData;
			}
			bean.OnLoad?.Invoke(result.IsLoaded);
		}

		/// <summary>
		/// The new currencies bean is attached to the mission bean before the call, so the mission
		/// view works with the same instance that the action logic fills.
		/// </summary>
		private async Task LoadExchangeRates()
		{
			var currenciesBean = new CurrenciesBean();
			bean.MissionBasedContestBean.CurrenciesBean = currenciesBean;

			var currenciesActionLogic = new CurrenciesActionLogic(currenciesBean, server);
			await currenciesActionLogic.CallAsync();
		}

		/// <summary>
		/// async void, invoked through the bean's Save delegate. Both OnSave callbacks get the
		/// server call's load flag.
		/// </summary>
		private async void Save()
		{
			try
			{
				AsyncCallEventArgs callResult = await contestSettingRepository.SetContestSetting(bean.ContestSetting);

				bool success = callResult.IsLoaded;
				OnSave?.Invoke(success);
				bean.OnSave?.Invoke(success);

				// Cash-drop notices run only after a successful save of a CashDropV2 setting.
				if(success && bean.ContestSetting.ContestType == ContestType.CashDropV2)
				{
					OnCashDropSaved(callResult);
				}

				// Logic errors are shown whether or not the save succeeded.
				if(callResult.LogicErrors.Any())
				{
					GUIUtils.ShowLogicErrorMessages(callResult.LogicErrors);
				}
			}
			catch (Exception exception)
			{
				MessageHelper.ProcessError(exception);
			}
		}

		/// <summary>
		/// Decides which cash-drop notice to show from the status, operation and current contest.
		/// Example: an enabled setting created or cloned with a start date in the past shows the
		/// past-start notice. An edit of a setting that already has a current contest skips that
		/// notice, but shows the drop-number notice when IsPrizeDropNumberChanged is set.
		/// </summary>
		private void OnCashDropSaved(AsyncCallEventArgs result)
		{
			var onActive = bean.ContestSetting.Status == ContestSettingStatus.Enabled;
			var isCreating = bean.OperationType == OperationType.Create || bean.OperationType == OperationType.Clone;
			var isEditing = bean.OperationType == OperationType.Edit;
			var withContest = bean.ContestSetting.CurrentContest != null;
			
			// Single throws unless the save returned exactly one changed object of this type.
			var contestSettingsReport = result.ChangedObjects.Cast<ContestSettingsReport>().Single();
			
			var cashDropInfo = new CashDropV2.CashDropInfoShower(linksManager, contestSettingsReport);
			
			if (onActive && contestSettingsReport.IsStartDateInPast)
			{
				// && binds tighter than ||, so editing shows this notice only when there is no
				// current contest.
				if (isCreating || isEditing && !withContest)
				{
					cashDropInfo.ShowStartDateInPast();
				}
			}

			if (isEditing && withContest && bean.IsPrizeDropNumberChanged)
			{
				cashDropInfo.ShowDropNumberChanged();
			}
		}

		/// <summary>
		/// Builds a new currency selector per call, filled with the general-wallet categories.
		/// </summary>
		private CurrencySingleSelectViewModel GetCurrencySingleSelectViewModel()
		{
			var currencySingleSelectViewModel = new CurrencySingleSelectViewModel();
			var pocketWalletCategories = new PocketWalletCategories(WalletAttributes.General, server, true);
			currencySingleSelectViewModel.SetPocketWallets(pocketWalletCategories);

			return currencySingleSelectViewModel;
		}

		/// <summary>
		/// Each call wraps the same shared tables access-rule view model in a new filter view
		/// model.
		/// </summary>
		private TablesFilterViewModel CreateTablesFilterViewModel()
		{
			return new TablesFilterViewModel(bean.TablesAccessRuleViewModel);
		}

		/// <summary>
		/// Builds the contest-type-specific parameters panel. The currency code is read from the
		/// general-wallet map for the default wallet before the switch, for every type. If the
		/// default wallet is not a general wallet, this lookup throws even for types that do not
		/// use the code.
		/// </summary>
		private ContestParametersViewModel CreateParametersViewModel(ContestType contestType)
		{
			string currencyCode = bean.CashTokenWalletCurrencyCodes[bean.DefaultWalletId];
			InstantPrizesPaymentDetailsViewModel instantPrizesPaymentDetailsViewModel;

			switch (contestType)
			{
				case ContestType.CashDrop:
					// Cash drop uses the dedicated cash-drop tables view model, and the
					// required-tables view model as its games filter.
					return new CashDrop.View.CashDropViewModel(GetCurrencySingleSelectViewModel(), bean.CashDropTablesAccessRuleViewModel,
						new GamesFilterViewModel(bean.TablesRequiredAccessRuleViewModel), bean.PlayersAccessRuleViewModel,
						sessionData.ServerFormatProvider);

				case ContestType.CashDropV2:
					return new CashDropV2.View.CashDropV2ViewModel(CreateTablesFilterViewModel(), bean.PlayersAccessRuleViewModel, messenger);

				case ContestType.Hhalbp:
					return new AccumulateLbpParameters.View.HighCombinationViewModel(CreateTablesFilterViewModel(), bean.PlayersAccessRuleViewModel, messenger,
						bean.ClubGameTypes);

				case ContestType.Hhb:
					return new PokerHighHandBonusParameters.View.HighHandBonusViewModel(CreateTablesFilterViewModel(), bean.PlayersAccessRuleViewModel,
						bean.ClubGameTypes);

				case ContestType.Lottery:
					return new Lottery.View.LotteryViewModel(CreateTablesFilterViewModel(), bean.PlayersAccessRuleViewModel);

				// Mission-based contests get their own messenger, shared only by the mission
				// navigation service, its details factory and this view model, apart from the
				// editor messenger.
				case ContestType.MissionBased:
					var missionMessenger = new Messenger();
					return new MissionBasedViewModel(bean.PlayersAccessRuleViewModel,
						new MissionNavigationService(new MissionDetailsViewModelsFactory(server, missionMessenger), missionMessenger, sessionData, serverDictionaries),
						missionMessenger,
						new DialogService(),
						sessionData);

				case ContestType.Scl:
					// A new pocket-cards validator is created from the contest setting repository
					// for each Scl panel.
					var sclPocketCardsValidator = GetSclPocketCardsValidator();

					instantPrizesPaymentDetailsViewModel =
						new InstantPrizesPaymentDetailsViewModel(
							messenger,
							new InstantPrizeViewModel(messenger));

					return new SpecificCombination.View.SpecificCombinationViewModel(
						new CardsCombinationBettingRoundViewModel(new CardsCombinationViewModel(sclPocketCardsValidator)),
						instantPrizesPaymentDetailsViewModel,
						CreateTablesFilterViewModel(), bean.PlayersAccessRuleViewModel);

				case ContestType.Tlt:
					return new TournamentsLbpTable.View.TournamentsLbpTableViewModel(new GamesFilterViewModel(bean.TournamentsAccessRuleViewModel),
						bean.PlayersAccessRuleViewModel, bean.ConditionsData, currencyCode);

				case ContestType.Csb:
					return new SessionBased.View.CasinoSessionBasedViewModel(new GamesFilterViewModel(bean.CasinoAccessRuleViewModel),
						bean.PlayersAccessRuleViewModel, bean.ConditionsData, currencyCode);

				case ContestType.Psb:
					return new SessionBased.View.PokerSessionBasedViewModel(new GamesFilterViewModel(bean.TablesAccessRuleViewModel),
						bean.PlayersAccessRuleViewModel, bean.ConditionsData, currencyCode);

				case ContestType.Tb:
					return new SessionBased.View.TournamentBasedViewModel(new GamesFilterViewModel(bean.TournamentsAccessRuleViewModel),
						bean.PlayersAccessRuleViewModel, bean.ConditionsData, currencyCode);

				// Any contest type not listed above stops view model creation with an exception.
				default:
					throw new TorsatraException(string.Format("Unknown contest type: {0}", contestType));
			}
		}
	}
}
