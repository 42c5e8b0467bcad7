/*
 * Opens the live poker tournament setting window in create, clone, edit or view mode and saves
 * what the user enters. Call loads a setting by id and picks edit, view or a permission error;
 * Create and Clone start from a tournament type instead. Every path goes through Show, which fills
 * the shared bean, builds the view model and window, and shows the window. Asynchronous loading of
 * used tags, and of the setting where one exists, then pushes data into that view model. The bean
 * carries callbacks both ways: WalletChanged and Save go in, OnWalletChanged and OnSave come back
 * out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using DevExpress.Mvvm;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    internal class OpenPokerLiveTournamentSettingActionLogic
    {
        /// <summary>
        /// State shared with the view model. Its delegate fields are how the window and this logic
        /// call each other.
        /// </summary>
        protected readonly LiveTournamentSettingBean bean;
        private readonly BLConstants constants;
        /// <summary>
        /// Stays false when either permission name is missing, because the constructor returns
        /// before checking.
        /// </summary>
        private readonly bool editSettingEnabled;
        private readonly FeatureManager featureManager;
        private readonly GameCategoriesService gameCategoriesService;
        private readonly PokerGamesFinder gamesFinder;
        private readonly BaseTournamentGamesService gamesService;
        private readonly PokerTournamentSettingRepository pokerTournamentSettingRepository;
        private readonly IServer server;
        private readonly BLSessionData sessionData;
        /// <summary>
        /// Cache of one setting per tournament type, so switching types back and forth in the
        /// window reuses the same instance and keeps its edits.
        /// </summary>
        private readonly IDictionary<TournamentType, BLBaseTournamentSetting> tournamentSettings;
        private readonly UsedTagsRepository usedTagsRepository;
        private readonly bool viewSettingEnabled;
        private readonly WalletAttributes walletAttributes;
        /// <summary>
        /// Created in Show; SetTournamentSetting and both OnLoad overloads need Show to have run
        /// first.
        /// </summary>
        private LiveTournamentSettingViewModel viewModel;

        public OpenPokerLiveTournamentSettingActionLogic(IServer server, string editPermission = null,
            string viewPermission = null)
        {
            this.server = server;
            sessionData = SessionDataCache.Instance[server];
            constants = sessionData.Constants;
            walletAttributes = WalletAttributes.General;
            gameCategoriesService = new PokerGameCategoriesService(sessionData.GamesConfig,
                constants.GameFilterCategories, constants.ClubGameTypes);
            gamesService = new PokerChineseTournamentGamesService(server);
            gamesFinder = new PokerGamesFinder(gamesService, walletAttributes, server);
            featureManager = FeatureManager.Instance;
            usedTagsRepository = new UsedTagsRepository(server);
            tournamentSettings = new Dictionary<TournamentType, BLBaseTournamentSetting>();
            pokerTournamentSettingRepository = new PokerTournamentSettingRepository(server);
            bean = new LiveTournamentSettingBean
            {
                WalletChanged = WalletChanged,
                Save = Save
            };

            // With either permission name null, both flags stay false, so Call can only report the
            // permission error. Create, Clone and View do not consult the flags.
            if (editPermission == null || viewPermission == null)
            {
                return;
            }

            editSettingEnabled = PermissionsUtils.Check(editPermission, server);
            viewSettingEnabled = PermissionsUtils.Check(viewPermission, server);
        }

        /// <summary>
        /// Every setting created here is tagged as a live tournament.
        /// </summary>
        private TourneyTypes TourneyType => TourneyTypes.Live;

        /// <summary>
        /// The setting currently bound to the window; Save sends this object.
        /// </summary>
        protected BLBaseTournamentSetting TournamentSetting { get; private set; }

        /// <summary>
        /// Requests a single id, typed as BLPokerTournamentSettings. It returns the first object
        /// when the call loaded and null otherwise.
        /// </summary>
        private async Task<BLBaseTournamentSetting> LoadTournamentSetting(BLBaseGUID tournamentSettingId)
        {
            var asyncCallEventArgs = await pokerTournamentSettingRepository.GetTournamentSettings(new[] { tournamentSettingId },
                typeof(BLPokerTournamentSettings));
            return asyncCallEventArgs.IsLoaded ? asyncCallEventArgs.Objects.Cast<BLBaseTournamentSetting>().First() : null;
        }

        /// <summary>
        /// Wired to the bean only by Create and Clone, so only those modes react to the window
        /// switching tournament type. The cached setting for the type is reused, or a new one is
        /// created and cached first.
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
        /// Keeps the property and the view model pointing at the same setting.
        /// </summary>
        private void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            TournamentSetting = tournamentSetting;
            viewModel.SetTournamentSetting(tournamentSetting);
        }

        /// <summary>
        /// Only Poker and Chinese are supported; any other type throws.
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
        /// The game list always comes from the poker finder for the new wallet. The preselected
        /// game name comes from the poker finder or from a Chinese poker finder built on
        /// ChinesePokerGamesService, depending on the bean's current type. The resulting selector
        /// reaches the window only if it subscribed to OnWalletChanged.
        /// </summary>
        private void WalletChanged(PocketWallet pocketWallet, string prevGameName)
        {
            var games = gamesFinder.GetGamesDictionary(pocketWallet.Wallet);
            string gameName;

            switch (bean.TournamentType)
            {
                case TournamentType.Poker:
                    gameName = gamesFinder.GetGameName(pocketWallet.Wallet, prevGameName);
                    break;
                case TournamentType.Chinese:
                    gameName = new ChinesePokerGamesFinder(new ChinesePokerGamesService(server), walletAttributes, server)
                        .GetGameName(pocketWallet.Wallet, prevGameName);
                    break;
                default:
                    throw new TorsatraException(
                        $"Unsupported tournament type: {bean.TournamentType}");
            }

            var selector = new GamesSingleSelector(games.Values.ToList(), gameName, gameCategoriesService);

            bean.OnWalletChanged?.Invoke(selector);
        }

        /// <summary>
        /// Takes today in the schedule's own time zone, not the machine's. A periodical schedule
        /// whose start date lies three days in the past is moved to today; a future start date, or
        /// a non-periodical schedule, is left unchanged.
        /// </summary>
        private static void InitTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            var today = SystemClock.Instance.GetCurrentInstant().InZone(tournamentSetting.Schedule.TimeZone).Date;
            if (tournamentSetting.Schedule is BLBasePeriodicalSchedule periodicalSchedule &&
                periodicalSchedule.StartDate < today)
            {
                periodicalSchedule.StartDate = today;
            }
        }

        /// <summary>
        /// Unlike View, edit moves a past periodical start date up to today before the data loads.
        /// </summary>
        private void Edit(BLBaseTournamentSetting tournamentSetting, string tournamentStatus)
        {
            Show(tournamentSetting, tournamentStatus, OperationType.Edit);
            OnLoadEditTournamentSetting(tournamentSetting);
        }

        public virtual void View(BLBaseTournamentSetting tournamentSetting, string tournamentStatus = null)
        {
            Show(tournamentSetting, tournamentStatus, OperationType.View);
            LoadData(tournamentSetting);
        }

        /// <summary>
        /// Loading happens after the window is shown. The loaded setting gets a null Guid and then
        /// follows the edit path, including the start date adjustment.
        /// </summary>
        public void Clone(TournamentType tournamentType, BLBaseGUID tournamentSettingId)
        {
            bean.TournamentTypeChanged = TournamentTypeChanged;

            Show(tournamentType, OperationType.Clone);
            LoadCloneTournamentSettingData(tournamentSettingId);
        }

        protected void OnLoadEditTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            InitTournamentSetting(tournamentSetting);
            LoadData(tournamentSetting);
        }

        /// <summary>
        /// The operation and type are written to the bean before Init and before the view model
        /// receives the bean. The window is shown immediately, and data arrives later through the
        /// async loaders.
        /// </summary>
        protected void Show(TournamentType tournamentType, OperationType operationType)
        {
            bean.OperationType = operationType;
            bean.TournamentType = tournamentType;
            Init();

            var formatProvider = sessionData.ServerFormatProvider;
            IMessenger messenger = new Messenger();
            viewModel = new LiveTournamentSettingViewModel(messenger, formatProvider, bean);
            var window = new LiveTournamentSettingWindow(viewModel);

            // Controls are locked when the bean reports read-only.
            if (bean.IsReadOnly)
            {
                WindowHelper.SetReadOnly(window);
            }

            window.Show();
        }

        /// <summary>
        /// Chooses the status text. A non-empty tournamentStatus wins. Otherwise, a setting with a
        /// status is mapped through the converter to an id and looked up in the settings status
        /// dictionary. Failing both, the null or empty argument is stored as it is.
        /// </summary>
        private void Show(BLBaseTournamentSetting tournamentSetting, string tournamentStatus, OperationType operationType)
        {
            if (string.IsNullOrEmpty(tournamentStatus))
            {
                if (tournamentSetting.Status.HasValue)
                {
                    var statusDictionary = AllDictionaries.Instance.GetDictionary("DYID_TOURNAMENT_SETTINGS_STATUS", server);
                    var converter = new TourneySettingStatusEnumConverter(constants.TourneySettingsStatuses);
                    var settingStatus = converter.CreateId(tournamentSetting.Status.Value);
                    bean.TournamentSettingStatus = statusDictionary[settingStatus];
                } else
                {
                    bean.TournamentSettingStatus = tournamentStatus;
                }
            } else
            {
                bean.TournamentSettingStatus = tournamentStatus;
            }

            Show(tournamentSetting.TournamentType, operationType);
        }

        /// <summary>
        /// Editable means Virgin status and no series; any object that is not a tournament setting
        /// throws.
        /// </summary>
        private static bool IsEditable(object obj)
        {
            if (!(obj is BLBaseTournamentSetting tournamentSetting))
            {
                throw new TorsatraException("Unsupported live tournament type: " + obj.GetType());
            }

            return tournamentSetting.Status == TourneySettingStatus.Virgin &&
                   tournamentSetting.SeriesId == null;
        }

        /// <summary>
        /// Fills the bean with reference data from the session and constants. The defaults are a
        /// fresh once schedule, the session's default wallet and the Cash pocket type.
        /// </summary>
        protected virtual void Init()
        {
            bean.OnceSchedule = new BLOnceSchedule(server);
            bean.TournamentBreakTypes = constants.TournamentBreakType;
            bean.PasswordTypes = constants.PasswordTypes;
            bean.Languages = sessionData.Languages;
            bean.DefaultLanguageCode = sessionData.Options.DefaultLanguageCode;
            bean.TagsFeatureEnabled = featureManager.HasFeature(
                new Feature(FeatureKeys.TAGS), server);
            bean.Wallets = gamesFinder.GetWalletsDictionary();
            bean.PocketWalletCategories =
                new PocketWalletCategories(bean.Wallets.Keys.ToList(), server);
            bean.SelectedWalletId = sessionData.DefaultWalletType.Guid;
            bean.SelectedPocketType = PocketType.Cash;
            bean.Games = gamesService.GetAllGamesDictionary();
            bean.ClubGameTypes = constants.ClubGameTypes;
            bean.TimeZoneIds = sessionData.TimeZoneIds;
            bean.WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        /// <summary>
        /// Starts as Poker with no setting loaded. TournamentSetting stays unset until the window
        /// reports a type through TournamentTypeChanged.
        /// </summary>
        public void Create()
        {
            bean.TournamentTypeChanged = TournamentTypeChanged;

            Show(TournamentType.Poker, OperationType.Create);
            LoadDataWhenCreate();
        }

        /// <summary>
        /// The order matters. The setting is cached first, then tags and defaults are applied, then
        /// the setting is bound, and only then is the view model initialised. Dictionary.Add throws
        /// if this type is already cached.
        /// </summary>
        private void OnLoad(BLBaseTournamentSetting tournamentSetting,
            IReadOnlyList<string> tournamentSettingData)
        {
            tournamentSettings.Add(tournamentSetting.TournamentType, tournamentSetting);
            OnLoad(tournamentSettingData);
            SetTournamentSetting(tournamentSetting);
            viewModel.Init();
        }

        private void OnLoad(IReadOnlyList<string> tournamentSettingData)
        {
            viewModel.SetData(tournamentSettingData);
            viewModel.SetDefault();
        }

        /// <summary>
        /// An async void method cannot be awaited by callers, so every failure, including one from
        /// OnLoad, is caught and shown here.
        /// </summary>
        private async void LoadData(BLBaseTournamentSetting tournamentSetting)
        {
            try
            {
                var usedTags = await LoadUsedTags();

                OnLoad(tournamentSetting, usedTags);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        private async void LoadDataWhenCreate()
        {
            try
            {
                var usedTags = await LoadUsedTags();

                OnLoad(usedTags);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        /// <summary>
        /// A failed load yields null, so setting Guid throws and the error is shown through the
        /// catch.
        /// </summary>
        private async void LoadCloneTournamentSettingData(BLBaseGUID tournamentSettingId)
        {
            try
            {
                var tournamentSetting = await LoadTournamentSetting(tournamentSettingId);
                tournamentSetting.Guid = null;

                OnLoadEditTournamentSetting(tournamentSetting);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        /// <summary>
        /// When the call did not load, the view model receives null instead of a tag list.
        /// </summary>
        private async Task<IReadOnlyList<string>> LoadUsedTags()
        {
            var usedTags = await usedTagsRepository.LoadUsedTags();

            return usedTags.IsLoaded ? usedTags.Value : null;
        }

        /// <summary>
        /// The admin gets edit when permitted and the setting is editable; otherwise view when
        /// permitted; otherwise an error message.
        /// </summary>
        public async void Call(BLBaseGUID tournamentSettingId, string tournamentStatus)
        {
            try
            {
                var tournamentSetting = await LoadTournamentSetting(tournamentSettingId);

                if (editSettingEnabled && IsEditable(tournamentSetting))
                {
                    Edit(tournamentSetting, tournamentStatus);

                    return;
                }

                if (viewSettingEnabled)
                {
                    View(tournamentSetting, tournamentStatus);

                    return;
                }

                throw new TorsatraException(
                    "Admin doesn't have permissions to open live tournament setting");
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        /// <summary>
        /// Virtual so subclasses can save differently. The current setting is sent with
        /// BLLivePokerTournament as the type argument, and the result goes to the bean's OnSave.
        /// </summary>
        protected virtual async void Save()
        {
            try
            {
                OnSave(
                    await pokerTournamentSettingRepository.SetTournamentSetting(TournamentSetting, typeof(BLLivePokerTournament))
                );
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        private void OnSave(AsyncCallEventArgs args)
        {
            OnSave(args.IsLoaded);
        }

        /// <summary>
        /// Does nothing when the window has not subscribed to OnSave.
        /// </summary>
        protected void OnSave(bool isLoaded)
        {
            bean.OnSave?.Invoke(isLoaded);
        }
    }
}
