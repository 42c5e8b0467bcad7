/*
 * Drives the create, edit and view flows for a poker tournament or sit-and-go setting window. The
 * subclass's TourneyType picks the view model and window, and its Save override becomes the bean's
 * Save delegate. The shared TournamentSettingsBean is filled with server constants, dictionaries,
 * feature flags, wallets and games, then given to the view model. Show must run before any data
 * load, because each async load ends in OnLoad, which uses the view model that Show creates.
 * Settings are cached per TournamentType, so switching between Poker and Chinese reuses an
 * instance already built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.GUI.EditTextDialog;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
	/// <summary>
	/// Subclasses supply TourneyType and Save and start a flow through Create, Edit or View. Each
	/// flow calls Show once and then starts one async load.
	/// </summary>
	internal abstract class BaseTournamentSettingActionLogic
	{
		private readonly IServer server;
		private readonly BLSessionData sessionData;
		/// <summary>
		/// The state shared with the view model. The constructor wires its WalletChanged and Save
		/// delegates, and Show fills the rest through Init.
		/// </summary>
		protected readonly TournamentSettingsBean bean;
		protected readonly BLConstants constants;
		private readonly ServerDictionaries serverDictionaries;
		private readonly FeatureManager featureManager;

		private readonly PokerPayoutTableNavigationService payoutTableNavigationService;
		private readonly BountyJackpotService bountyJackpotService;
		/// <summary>
		/// Filled by InitPokerLevelStructureNavigationServices during Show, before the view model
		/// receives this same dictionary instance. Dictionary.Add throws on a key already present,
		/// so each instance expects a single Show.
		/// </summary>
		private readonly IDictionary<TournamentType, PokerLevelsStructureNavigationService> pokerLevelStructureNavigationServices;

		/// <summary>
		/// Null until Show builds it. Init reads wallets from it, so Init must run after that
		/// assignment.
		/// </summary>
		protected PokerGamesFinder gamesFinder;
		/// <summary>
		/// The constructor sets a default, and Show replaces it with the result of
		/// CreateTournamentGamesService before Init queries games.
		/// </summary>
		private BaseTournamentGamesService gamesService;

		private readonly GameCategoriesService gameCategoriesService;

		/// <summary>
		/// Both fields stay null until Show builds them, view model first and window second.
		/// </summary>
		private BaseStiNGoSettingViewModel viewModel;
		private BaseWindow window;

		private readonly PokerTournamentSettingDataService tournamentSettingDataService;

		/// <summary>
		/// Holds one setting per TournamentType. TournamentTypeChanged and OnLoad fill it, and
		/// OnLoad uses Add, so loading a type that is already cached throws.
		/// </summary>
		private readonly IDictionary<TournamentType, BLBaseTournamentSetting> tournamentSettings;

		protected abstract TourneyTypes TourneyType { get; }

		protected BLBaseTournamentSetting TournamentSetting { get; private set; }

		/// <summary>
		/// Reads per-server session data, constants and dictionaries from shared caches, then
		/// builds the services the view models need. The bean's Save delegate is bound to the
		/// abstract Save, so it calls the subclass override.
		/// </summary>
		protected BaseTournamentSettingActionLogic(PokerPayoutTableNavigationService payoutTableNavigationService,
			IServer server)
		{
			this.server = server;
			sessionData = SessionDataCache.Instance[server];
			constants = sessionData.Constants;
			serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
			featureManager = FeatureManager.Instance;
			pokerLevelStructureNavigationServices = new Dictionary<TournamentType, PokerLevelsStructureNavigationService>();
			this.payoutTableNavigationService = payoutTableNavigationService;
			bountyJackpotService = new BountyJackpotService(server);
			gamesService = new PokerChineseTournamentGamesService(server);
			gameCategoriesService = new PokerGameCategoriesService(sessionData.GamesConfig, constants.GameFilterCategories, constants.ClubGameTypes);
			tournamentSettingDataService = new PokerTournamentSettingDataService(server);

			bean = new TournamentSettingsBean
			{
				WalletChanged = WalletChanged,
				Save = Save
			};

			tournamentSettings = new Dictionary<TournamentType, BLBaseTournamentSetting>();
		}

		/// <summary>
		/// SitAndGo and Regular get the same games service; any other TourneyType throws
		/// TorsatraException.
		/// </summary>
		private BaseTournamentGamesService CreateTournamentGamesService()
		{
			if (TourneyType.Equals(TourneyTypes.SitAndGo) || TourneyType.Equals(TourneyTypes.Regular))
			{
				return new PokerChineseTournamentGamesService(server);
			}
			
			throw new TorsatraException($"Unsupported tourneyType: {TourneyType}");
		}

		/// <summary>
		/// For SitAndGo or Regular, a satellite uses General wallet attributes and a non-satellite
		/// uses Games. For example, a Regular edit whose setting has a SeriesId gives General. Any
		/// other TourneyType throws.
		/// </summary>
		private WalletAttributes GetWalletAttributes(bool isSatellite)
		{
			if (TourneyType.Equals(TourneyTypes.SitAndGo) || TourneyType.Equals(TourneyTypes.Regular))
			{
				return isSatellite
					? WalletAttributes.General
					: WalletAttributes.Games;
			}
			
			throw new TorsatraException($"Unsupported tourneyType: {TourneyType}");
		}

		protected abstract void Save();

		/// <summary>
		/// Copies server constants, dictionaries and feature flags into the bean. It depends on
		/// gamesFinder and gamesService, which Show sets just before calling it.
		/// </summary>
		protected virtual void Init()
		{
			bean.TourneyType = TourneyType;

			// Starts with Poker alone; InitChinesePoker appends Chinese when the conditions at the
			// end of this method hold.
			bean.AvailableTournamentTypes = new List<TournamentType>
			{
				TournamentType.Poker
			};

			BLLateRegistrationType lateRegistrationType = constants.LateRegistrationType;
			// Keys are the server's late-registration GUIDs, so the labels follow whatever ids the
			// constants carry.
			bean.LateRegistrationTypes = new Dictionary<BLBaseGUID, string>
			{
				[lateRegistrationType.Level] = "level (incl.)",
				[lateRegistrationType.FirstBreak] = "1st break (incl.)",
				[lateRegistrationType.FirstElimination] = "1st elimination"
			};

			// Each array holds the proper divisors of its key, for example 8 gives 1, 2 and 4 and
			// 9 gives 1 and 3. Only keys 2 through 10 have entries.
			bean.PlayersFromTableDictionary = new Dictionary<int, int[]>
			{
				[2] = new[] {1},
				[3] = new[] {1},
				[4] = new[] {1, 2},
				[5] = new[] {1},
				[6] = new[] {1, 2, 3},
				[7] = new[] {1},
				[8] = new[] {1, 2, 4},
				[9] = new[] {1, 3},
				[10] = new[] {1, 2, 5}
			};
			
			bean.ScheduleTypes = constants.ScheduleTypes;
			bean.OnceSchedule = new BLOnceSchedule(server);
			bean.HourlySchedule = new BLHourlySchedule(server);
			bean.DailySchedule = new BLDailySchedule(server);
			bean.WeeklySchedule = new BLWeeklySchedule(server);
			bean.MonthlySchedule = new BLMonthlySchedule(server);
			bean.SharedTypes = constants.SharedTypes;
			bean.PasswordTypes = constants.PasswordTypes;
			bean.TournamentResultNotificationType = constants.TournamentResultNotificationType;
			bean.LateRegistrationType = lateRegistrationType;
			bean.PayoutStructureTypes = constants.PayoutStructureTypes;
			bean.PayoutStructureTypesDictionary = serverDictionaries.GetDictionary("DYID_PAYOUT_STRUCTURE_TYPE");
			bean.TournamentBreakTypes = constants.TournamentBreakType;
			bean.KnockoutTypes = constants.KnockoutType;
			bean.TournamentBreakPeriods = constants.TournamentBreakPeriod;
			bean.ChatAccessibilities = constants.ChatAccessibilities;
			bean.TournamentSettingStatuses = constants.TourneySettingsStatuses;
			bean.ExpressionsValidityCheck = constants.ExpValCheck;
			bean.Languages = sessionData.Languages;
			bean.DefaultLanguageCode = sessionData.Options.DefaultLanguageCode;
			bean.TournamentBreakPeriodsDictionary = serverDictionaries.GetDictionary("DYID_TOURNAMENT_BREAK_PERIOD");
			bean.ChatAccessibility = serverDictionaries.GetDictionary("DYID_TOURNAMENT_CHAT_ACCESSIBILITY");
			bean.ResultNotificationType = serverDictionaries.GetDictionary("DYID_TOURNAMENT_RESULT_NOTIFICATION_TYPE");
			bean.TypeDayOfMonths = new TypeDayOfMonthEnumConverter(constants.DayOfMonthTypes).ConvertDictionary(serverDictionaries.GetDictionary("DYID_TYPEDAYOFMONTH"));
			bean.WeekDays = DateTimeConstants.WeekDays;
			bean.Months = DateTimeConstants.Months;

			// Each flag is looked up for this server with a null third argument, and the view
			// model reads these booleans to enable or hide features.
			bean.BoostTournamentFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.BOOST_TOURNAMENTS), server, null);
			bean.AccessRulesFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.ACCESS_RULES), server, null);
			bean.TournamentMoneyFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TOURNAMENT_MONEY), server, null);
			bean.CompPointsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.COMP_POINTS), server, null);
			bean.TicketsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TICKETS), server, null);
			bean.EnableKnockout = featureManager.HasFeature(new Feature(FeatureKeys.KNOCKOUT_TOURNAMENTS), server, null);
			bean.EnableNotification = featureManager.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server, null);
			bean.TimeBasedTournamentFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TIMEBASED_TOURNAMENTS), server, null);
			bean.DealMakingFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.DEAL_MAKING), server, null);
			bean.ShootoutFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.SHOOTOUT_TOURNAMENTS), server, null);
			bean.TagsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TAGS), server, null);
			bean.MultyEntryTournamentsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.MULTYENTRY_TOURNAMENTS), server, null);
			bean.BountyJackpotFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.BOUNTY_JACKPOT), server, null);
			bean.TournamentEntryType = constants.TournamentEntryType;
			bean.TournamentParticipationReminderTemplateId = sessionData.Options.TournamentParticipationReminderTemplateId;
			bean.ClubGameTypes = constants.ClubGameTypes;
			bean.TimeZoneIds = sessionData.TimeZoneIds;

			GUIDDictionary tournamentStatuses = serverDictionaries.GetDictionary("DYID_TOURNAMENT_STATUS");
			var converter = new TournamentStatusEnumConverter(constants.TournamentStatuses);
			bean.TournamentStatusNames = converter.ConvertDictionary(tournamentStatuses);
			bean.OpenExplorerService = new OpenExplorerService(server);

			bean.PokerGameTypes = constants.PokerGameTypes;
			
			// First throws InvalidOperationException when the session has no Points wallet type,
			// so this lookup only runs when comp points are enabled.
			if (bean.CompPointsFeatureEnabled)
			{
				bean.CompPointsShortName = sessionData.GetWalletTypes(WalletAttribute.Points).First().Value.ShortName;
			}
			
			// Wallets come from the finder that Show built with the satellite-dependent wallet
			// attributes.
			bean.Wallets = gamesFinder.GetWalletsDictionary();
			bean.PocketWalletCategories = new PocketWalletCategories(bean.Wallets.Keys.ToList(), server, true);
			bean.SelectedWalletId = sessionData.DefaultWalletType.Guid;
			bean.SelectedPocketType = PocketType.Cash;
			// Keeps only the games whose value is a BLBaseClubGame and stores them already cast;
			// other game kinds are dropped.
			bean.Games = gamesService.GetAllGamesDictionary().Where(game => game.Value is BLBaseClubGame).ToDictionary(game => game.Key, game => game.Value as BLBaseClubGame);
			
			var blindPositionGameService = new BlindPositionGameService(server);
			bean.BlindPositionGameNames = blindPositionGameService.BlindPositionGameNames;
			bean.BlindPositionNames = blindPositionGameService.BlindPositionNames;
			bean.BlindPositionTypes = blindPositionGameService.BlindPositionTypes;
			
			bean.WebDocPageUrl = new WebDocPageUrl(server.Url);

			// Chinese poker is offered only when the feature is on and at least one ChinesePoker
			// game exists. Otherwise the user can pick Poker alone.
			if (featureManager.HasFeature(new Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS), server, null))
			{
				if (gamesService.GetAllGames().Any(game => game.GameMetaType == GameMetaType.ChinesePoker))
				{
					InitChinesePoker();
				}
			}
		}

		/// <summary>
		/// Adds Chinese as a selectable type and builds its parameter bean from the OFC constants
		/// and dictionaries. Scoring and royalties availability come from FeatureNot checks on
		/// their hide keys.
		/// </summary>
		private void InitChinesePoker()
		{
			bean.AvailableTournamentTypes.Add(TournamentType.Chinese);
			bean.ChinesePokerGameParametersBean = new ChinesePokerGameParametersBean
			{
				ScoringTypes = constants.OfcScoringTypes,
				RoyaltyTypesDictionary = serverDictionaries.GetDictionary("DYID_OFC_ROYALTY"),
				RoyaltyTypes = constants.OfcRoyaltyTypes,
				FantasyTypesDictionary = serverDictionaries.GetDictionary("DYID_OFC_FANTASY_TYPE"),
				FantasyTypes = constants.OfcFantasyTypes,
				ScoringAvailable = featureManager.HasFeature(
					new FeatureNot(FeatureKeys.CHINESE_HIDE_SCORING_2_4), 
					server, null),
				RoyaltiesAvailable = featureManager.HasFeature(
					new FeatureNot(FeatureKeys.CHINESE_HIDE_ROYALTY_RUSSIAN),
					server, null)
			};
		}

		/// <summary>
		/// Passes the current viewModel to the window, so CreateViewModel must already have run, as
		/// Show ensures.
		/// </summary>
		private BaseWindow CreateWindow()
		{
			if (TourneyType.Equals(TourneyTypes.SitAndGo))
			{
				return new SitNGoSettingWindow(viewModel);
			}
			
			if (TourneyType.Equals(TourneyTypes.Regular))
			{
				return new TournamentSettingWindow(viewModel);
			}
			
			throw new TorsatraException("Unsupported tourney type: " + TourneyType);
		}

		/// <summary>
		/// Each Get call builds a new service instance, except the level-structure dictionary and
		/// the payout and bounty services, which are shared fields.
		/// </summary>
		private BaseStiNGoSettingViewModel CreateSitNGoSettingViewModel()
		{
			return new PokerSitNGoSettingViewModel(GetMessenger(),
				bean, pokerLevelStructureNavigationServices,
				GetPlayerAccessRuleNavigationService(),
				payoutTableNavigationService,
				bountyJackpotService,
				GetMessageTemplateNavigationService(),
				GetEditTextDialogService(),
				GetPasswordService(),
				GetFormatProvider());
		}

		/// <summary>
		/// Takes the same services as the sit-and-go view model plus a schedule timeline
		/// repository. Its constructor takes the edit-text, password and message-template services
		/// in a different order, so arguments must match each signature.
		/// </summary>
		private BaseStiNGoSettingViewModel CreateTournamentSettingViewModel()
		{
			return new PokerTournamentSettingViewModel(GetMessenger(),
				bean, pokerLevelStructureNavigationServices,
				GetPlayerAccessRuleNavigationService(),
				payoutTableNavigationService,
				bountyJackpotService,
				GetEditTextDialogService(),
				GetPasswordService(), 
				GetMessageTemplateNavigationService(),
				GetScheduleTimelineRepository(),
				GetFormatProvider());
		}

		private BaseStiNGoSettingViewModel CreateViewModel()
		{
			if (TourneyType.Equals(TourneyTypes.SitAndGo))
			{
				return CreateSitNGoSettingViewModel();
			}
			
			if (TourneyType.Equals(TourneyTypes.Regular))
			{
				return CreateTournamentSettingViewModel();
			}
			
			throw new TorsatraException("Unsupported tourney type: " + TourneyType);
		}

		/// <summary>
		/// Each view model gets its own new Messenger instance.
		/// </summary>
		private static DevExpress.Mvvm.IMessenger GetMessenger()
		{
			return new Messenger();
		}

		private EditTextDialogService GetEditTextDialogService()
		{
			return new EditTextDialogService(window);
		}

		/// <summary>
		/// Offers Tournament and PrivateClubGames access areas, with Tournament preselected.
		/// </summary>
		private PlayerAccessRuleNavigationService GetPlayerAccessRuleNavigationService() => 
			new PlayerAccessRuleNavigationService(server, AccessRuleTypes, SelectedAccessRuleType);

		private string PasswordMask => LocalValidityMasks.Password.RegExpMask;

		/// <summary>
		/// For a sit-and-go only global passwords are offered. For a regular tournament the flag is
		/// false.
		/// </summary>
		private PasswordService GetPasswordService()
		{
			return new PasswordService(PasswordMask)
			{
				OnlyGlobalPasswordAvailable = TourneyType.Equals(TourneyTypes.SitAndGo)
			};
		}

		private MessageTemplateNavigationService GetMessageTemplateNavigationService()
		{
			return new MessageTemplateNavigationService(
				constants.EmailTemplateTypes.TournamentResultNotification, server);
		}

		private ScheduleTimelineRepository GetScheduleTimelineRepository()
		{
			return new ScheduleTimelineRepository(server);
		}
		
		/// <summary>
		/// Returns the session's shared formatter instead of creating one.
		/// </summary>
		private ServerFormatProvider GetFormatProvider()
		{
			return sessionData.ServerFormatProvider;
		}

		/// <summary>
		/// The order of steps matters. The bean's operation and tournament type must be set before
		/// the navigation services read them. IsSatellite must be known before the wallet
		/// attributes are chosen. The finder must exist before Init. Init fills the bean before the
		/// view model takes it, and the view model exists before the window is built.
		/// </summary>
		protected void Show(TournamentType tournamentType, OperationType operationType)
		{
			bean.OperationType = operationType;
			bean.TournamentType = tournamentType;

			// View mode locks the general and schedule sections here, and SetReadOnly later locks
			// the whole window.
			if (operationType == OperationType.View)
			{
				bean.IsGeneralSettingsReadOnly = true;
				bean.IsScheduleSettingsReadOnly = true;
			}

			InitPokerLevelStructureNavigationServices();

			// For Edit, InitTournamentSetting has already set IsSatellite from the setting's
			// SeriesId. For Create it keeps the bean's default value.
			WalletAttributes walletAttributes = GetWalletAttributes(bean.IsSatellite);
			gamesService = CreateTournamentGamesService();
			gamesFinder = new PokerGamesFinder(gamesService, walletAttributes, server);

			Init();
			viewModel = CreateViewModel();
			window = CreateWindow();

			if (operationType == OperationType.View)
			{
				WindowHelper.SetReadOnly(window);
			}
			
			window.Show();
		}

		/// <summary>
		/// Converts a non-null status into its GUID id and stores the matching dictionary entry for
		/// display. A null status leaves the bean's status unset.
		/// </summary>
		private void Show(BLBaseTournamentSetting tournamentSetting, OperationType operationType)
		{
			if (tournamentSetting.Status != null)
			{
				GUIDDictionary tournamentSettingStatus = serverDictionaries.GetDictionary("DYID_TOURNAMENT_SETTINGS_STATUS");
				var converter = new TourneySettingStatusEnumConverter(constants.TourneySettingsStatuses);
				bean.TournamentSettingStatus = tournamentSettingStatus[converter.CreateId(tournamentSetting.Status.Value)];
			}

			Show(tournamentSetting.TournamentType, operationType);
		}

		/// <summary>
		/// Because this is async void, exceptions cannot reach the caller, so they are caught here
		/// and passed to MessageHelper.ProcessError.
		/// </summary>
		protected async void LoadViewData(BLBaseTournamentSetting tournamentSetting)
		{
			try
			{
				TournamentSettingData tournamentSettingData = await tournamentSettingDataService.LoadViewData(tournamentSetting);
				OnLoad(tournamentSetting, tournamentSettingData);
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

		/// <summary>
		/// Loads data for a new setting. The call is not awaited by Create, so the result reaches
		/// OnLoad later, after the window is already shown.
		/// </summary>
		private async void LoadData()
		{
			try
			{
				bool isLive = bean.TourneyType == TourneyTypes.Live;

				TournamentSettingData tournamentSettingData =
					await tournamentSettingDataService.LoadData(bean.TournamentType, isLive, bean.IsSatellite);
				OnLoad(tournamentSettingData);
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

		/// <summary>
		/// Loads data using the existing setting's tournament type. OnLoad then caches the setting
		/// and initialises the view model from it.
		/// </summary>
		private async void LoadData(BLBaseTournamentSetting tournamentSetting)
		{
			try
			{
				bool isLive = bean.TourneyType == TourneyTypes.Live;

				TournamentSettingData tournamentSettingData =
					await tournamentSettingDataService.LoadData(tournamentSetting.TournamentType, isLive, bean.IsSatellite);
				OnLoad(tournamentSetting, tournamentSettingData);
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

		/// <summary>
		/// Only the create flow wires tournament-type switching and level-structure loading. Show
		/// runs first, so the view model exists when LoadData completes.
		/// </summary>
		public void Create()
		{
			bean.TournamentTypeChanged = TournamentTypeChanged;
			bean.LoadLevelStructures = LoadLevelsStructures;

			Show(TournamentType.Poker, OperationType.Create);
			LoadData();
		}

		/// <summary>
		/// Builds an empty setting of the requested kind for the current TourneyType; unknown kinds
		/// throw.
		/// </summary>
		private BLBaseTournamentSetting CreateTournamentSetting(TournamentType tournamentType)
		{
			switch (tournamentType)
			{
				case TournamentType.Poker:
					return new BLPokerTournamentSettings(server, TourneyType);
				case TournamentType.Chinese:
					return new BLChinesePokerTournamentSetting(server, TourneyType);
				default:
					throw new TorsatraException("Unsupported tournamentType: " + tournamentType);
			}
		}

		/// <summary>
		/// Because &amp;&amp; binds tighter than ||, this reads as Create, or Clone, or Edit of a
		/// satellite. Those cases register services for both Poker and Chinese so the user can
		/// switch. Otherwise only the current type gets a service.
		/// </summary>
		private void InitPokerLevelStructureNavigationServices()
		{
			if (bean.OperationType == OperationType.Create ||
				bean.OperationType == OperationType.Clone ||
				bean.OperationType == OperationType.Edit && bean.IsSatellite)
			{
				foreach (TournamentType tournamentType in new[]
				{
					TournamentType.Poker, TournamentType.Chinese
				})
				{
					pokerLevelStructureNavigationServices.Add(tournamentType,
						new PokerLevelsStructureNavigationService(server, tournamentType));
				}

				return;
			}

			TournamentType currentTournamentType = bean.TournamentType;
			pokerLevelStructureNavigationServices.Add(currentTournamentType,
				new PokerLevelsStructureNavigationService(server, currentTournamentType));
		}

		/// <summary>
		/// Reuses the cached setting for this type when one exists, so values entered before a
		/// switch survive switching back. Otherwise it creates and caches a new one.
		/// </summary>
		protected void TournamentTypeChanged(TournamentType tournamentType)
		{
			bean.TournamentType = tournamentType;
			BLBaseTournamentSetting tournamentSetting;

			if (tournamentSettings.ContainsKey(tournamentType))
			{
				tournamentSetting = tournamentSettings[tournamentType];
			}
			else
			{
				tournamentSetting = CreateTournamentSetting(tournamentType);
				tournamentSettings.Add(tournamentType, tournamentSetting);
			}

			SetTournamentSetting(tournamentSetting);
		}

		/// <summary>
		/// Sends the loaded level structures to the bean's OnLoadLevelStructures callback. Any
		/// failure, including one raised by the callback, is caught and reported.
		/// </summary>
		protected async void LoadLevelsStructures(TournamentType tournamentType)
		{
			try
			{
				DictionaryServiceResult<PokerLevelsStructureDictionaryItem> itemResult =
					await tournamentSettingDataService.LoadLevelsStructures(tournamentType);
				bean?.OnLoadLevelStructures.Invoke(itemResult);
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

		/// <summary>
		/// InitTournamentSetting runs before Show because Show needs IsSatellite.
		/// OnLoadEditTournamentSetting runs it again, and on the same day a second run leaves the
		/// setting unchanged.
		/// </summary>
		public virtual void Edit(BLBaseTournamentSetting tournamentSetting)
		{
			InitTournamentSetting(tournamentSetting);
			Show(tournamentSetting, OperationType.Edit);
			OnLoadEditTournamentSetting(tournamentSetting);
		}

		/// <summary>
		/// Show sets the status and makes the window read-only, then the view-only data load fills
		/// it.
		/// </summary>
		public virtual void View(BLBaseTournamentSetting tournamentSetting)
		{
			Show(tournamentSetting, OperationType.View);
			LoadViewData(tournamentSetting);
		}

		protected void OnLoadEditTournamentSetting(BLBaseTournamentSetting tournamentSetting)
		{
			InitTournamentSetting(tournamentSetting);
			LoadData(tournamentSetting);
		}

		/// <summary>
		/// SetData must precede SetDefault so that defaults are chosen from the loaded data.
		/// </summary>
		private void OnLoad(TournamentSettingData tournamentSettingData)
		{
			viewModel.SetData(tournamentSettingData);
			viewModel.SetDefault();
		}

		/// <summary>
		/// Caches the loaded setting under its type first, so a later TournamentTypeChanged returns
		/// this instance. Then it fills the data, makes the setting current and initialises the
		/// view model.
		/// </summary>
		private void OnLoad(BLBaseTournamentSetting tournamentSetting, TournamentSettingData tournamentSettingData)
		{
			tournamentSettings.Add(tournamentSetting.TournamentType, tournamentSetting);
			OnLoad(tournamentSettingData);
			SetTournamentSetting(tournamentSetting);
			viewModel.Init(tournamentSetting);
		}

		/// <summary>
		/// Keeps the protected TournamentSetting property and the view model pointing at the same
		/// instance.
		/// </summary>
		private void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
		{
			TournamentSetting = tournamentSetting;
			viewModel.SetTournamentSetting(tournamentSetting);
		}

		/// <summary>
		/// The games list always comes from the poker finder field. Only the preselected game name
		/// depends on the tournament type, and the resulting selector reaches the view through
		/// OnWalletChanged if it is set.
		/// </summary>
		private void WalletChanged(PocketWallet pocketWallet, string prevGameName)
		{
			var gamesDictionary = gamesFinder.GetGamesDictionary(pocketWallet.Wallet);

			string name;
			if (bean.TournamentType == TournamentType.Poker)
			{
				name = gamesFinder.GetGameName(pocketWallet.Wallet, prevGameName);
			}
			else if (bean.TournamentType == TournamentType.Chinese)
			{
				WalletAttributes walletAttributes = GetWalletAttributes(bean.IsSatellite);
				// These locals shadow the gamesService and gamesFinder fields, so the Chinese
				// finder exists only for this name lookup and the fields stay unchanged.
				var gamesService = new ChinesePokerTournamentGamesService(server);
				var gamesFinder = new ChinesePokerGamesFinder(gamesService, walletAttributes, server);
				
				name = gamesFinder.GetGameName(pocketWallet.Wallet, prevGameName);
			}
			else
			{
				throw new TorsatraException($"Unsupported tournament type: {bean.TournamentType}");
			}

			var selector = new GamesSingleSelector(gamesDictionary.Values.ToList(), name, gameCategoriesService);
			bean.OnWalletChanged?.Invoke(selector);
		}

		private BLUserAccessAreas AccessAreas => constants.UserAccessAreas;

		/// <summary>
		/// A new array is created on each access.
		/// </summary>
		private BLBaseGUID[] AccessRuleTypes => new[]
		{
			AccessAreas.Tournament,
			AccessAreas.PrivateClubGames
		};

		private BLBaseGUID SelectedAccessRuleType => AccessAreas.Tournament;

		/// <summary>
		/// A SeriesId sets IsSatellite, and nothing here resets it to false. Only Regular
		/// tournaments go on to the start-date adjustment.
		/// </summary>
		private void InitTournamentSetting(BLBaseTournamentSetting tournamentSetting)
		{
			if (tournamentSetting.SeriesId != null)
			{
				bean.IsSatellite = true;
			}

			TourneyTypes tourneyType = tournamentSetting.TourneyType;

			if (!tourneyType.Equals(TourneyTypes.Regular))
			{
				return;
			}

			// Today's date is computed in the schedule's own time zone. A periodical schedule with
			// an earlier start date is moved to today. For example, a start three days ago becomes
			// today's date, while a one-off schedule is left alone.
			LocalDate currentDate = SystemClock.Instance.GetCurrentInstant().InZone(tournamentSetting.Schedule.TimeZone).Date;
			if (tournamentSetting.Schedule is BLBasePeriodicalSchedule schedule &&
				schedule.StartDate < currentDate)
			{
				schedule.StartDate = currentDate;
			}
		}

		/// <summary>
		/// Passes the server error to the bean first, then revalidates so the view model shows the
		/// error state.
		/// </summary>
		protected void ShowLevelStructureError(string error)
		{
			bean.OnLevelStructureServerErrorOccured(error);
			viewModel.Validate();
		}

		/// <summary>
		/// Passes the isLoaded flag to the view's OnSave handler, if one is set.
		/// </summary>
		protected void OnSave(bool isLoaded)
		{
			bean.OnSave?.Invoke(isLoaded);
		}
	}
}
