/*
 * Holds the state and server access behind a player-notification editor: the notification being
 * edited, searches for players, tournaments and tournament settings, and lookups of the
 * tournaments and settings that message links point to. The base constructor builds everything
 * from the server's cached session data and feature flags. The other constructors either prefill
 * the target players or remember a notification id for a later load. Load and Save run their
 * server calls asynchronously and report back only through the OnLoad and OnSave callbacks, so
 * these must be assigned before calling them. Exceptions from either path go to
 * MessageHelper.ProcessError instead of the caller.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    class PlayerNotificationService : IPlayerNotificationService
    {
        /// <summary>
        /// Set only by the id constructor and null otherwise; Load uses it to choose between
        /// fetching from the server and reporting the in-memory notification.
        /// </summary>
        private readonly BLBaseGUID playerNotificationId;
        private readonly PlayerNotificationRepository playerNotificationRepository;
        private readonly AccessRuleRepository accessRuleRepository;
        private readonly TournamentRepository tournamentRepository;
        private readonly TournamentSettingRepository tournamentSettingRepository;

        public bool SmsNotificationEnabled { get; }
        public bool SmsTemplateIdFeatureEnabled { get; }
        public TournamentStatus[] TournamentStatuses { get; }
        public TourneySettingStatus[] TourneySettingsStatusIds { get; }

        /// <summary>
        /// Every repository and search service shares this server, and constants and the default
        /// language come from the session cache entry for it. Player search is limited to the
        /// Player user type, and access rule navigation is limited to the PlayerNotification area.
        /// </summary>
        public PlayerNotificationService(IServer server)
        {
            playerNotificationRepository = new PlayerNotificationRepository(server);
            accessRuleRepository = new AccessRuleRepository(server);
            tournamentRepository = new TournamentRepository(server);
            tournamentSettingRepository = new TournamentSettingRepository(server);
            Server = server;

            var sessionData = SessionDataCache.Instance[server];
            Constants = sessionData.Constants;
            DefaultLanguageCode = sessionData.Options.DefaultLanguageCode;
            BLUserTypes types = Constants.UserTypes;
            FindPlayersService = new FindMultiUsersService(new[] { types.Player }, server);
            AccessRuleNavigationService = new PlayerAccessRuleNavigationService(server,
            new[] { Constants.UserAccessAreas.PlayerNotification }, null);

            SmsNotificationEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.SMS_NOTIFICATION), server);
            // True when either of the two SMS provider features is enabled, because the set is
            // built with Or.
            SmsTemplateIdFeatureEnabled = FeatureManager.Instance.HasFeatures(FeaturesSet.
                Or(FeatureKeys.SMS_PROVIDER_MSG91, FeatureKeys.SMS_PROVIDER_TEST_PROVIDER), server);
            // The tournament search offers only tournaments in these seven statuses, and the
            // settings search only settings that are Opened or Disabled.
            TournamentStatuses =
            [
                TournamentStatus.Announced,
                TournamentStatus.Registering,
                TournamentStatus.Seating,
                TournamentStatus.LateRegistration,
                TournamentStatus.Running,
                TournamentStatus.Dealing,
                TournamentStatus.Paused,
            ];

            var tourneyTypes = Constants.TourneyTypes;
            // Both searches use the same three tournament types and the Games wallet attribute.
            BLBaseGUID[] tourneyTyptesIds = [tourneyTypes.Regular, tourneyTypes.SitAndGo, tourneyTypes.Live];
            TourneySettingsStatusIds =
            [
                TourneySettingStatus.Opened,
                TourneySettingStatus.Disabled,
            ];

            FindTournamentService =
                new FindTournamentService(TournamentStatuses, tourneyTyptesIds, WalletAttributes.Games, server);
            FindTournamentSettingService =
                new FindTournamentSettingService(TourneySettingsStatusIds, tourneyTyptesIds, WalletAttributes.Games, server);
            // Starts as a new empty notification, and both lookups start empty so the view can
            // query them before any load.
            PlayerNotification = new BLPlayerNotification(server);
            Tournaments = new Dictionary<BLBaseGUID, FoundTournamentRow>();
            TournamentSettings = new Dictionary<BLBaseGUID, FoundTournamentSettingRow>();
            WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        /// <summary>
        /// Prefills the notification's player filter, for example when it is opened from a
        /// selection of players.
        /// </summary>
        public PlayerNotificationService(IReadOnlyList<BLUser> players, IServer server) : this(server)
        {
            PlayerNotification.Filter.Players = players;
        }

        /// <summary>
        /// Wraps the single player in a one-element array and reuses the list constructor.
        /// </summary>
        public PlayerNotificationService(BLUser player, IServer server) : this(new[] { player }, server)
        { }

        /// <summary>
        /// PlayerNotification stays the empty one created above until Load replaces it with the
        /// server copy.
        /// </summary>
        public PlayerNotificationService(BLBaseGUID id, IServer server) : this(server)
        {
            playerNotificationId = id;
        }

        public IServer Server { get; }
        private BLConstants Constants { get; }
        public LanguageCode DefaultLanguageCode { get; }

        #region Languages

        /// <summary>
        /// Builds a new code-to-name map from the session languages on each call.
        /// </summary>
        public IDictionary<LanguageCode, string> GetLanguages()
        {
            return new SessionContext(Server).SessionData.Languages.ToDictionary(language => language.Code,
                language => language.Name);
        }

        #endregion

        #region Permissions

        /// <summary>
        /// Uses the same permission name that ResendNotificationAction declares.
        /// </summary>
        public bool ResendEnabled => PermissionsUtils.Check("Resend notification", Server);

        #endregion

        public IFindMultiUsersService FindPlayersService { get; }
        public AccessRuleNavigationService AccessRuleNavigationService { get; }

        public IFindSingleObjectService<FoundTournamentRow> FindTournamentService { get; }
        public IFindSingleObjectService<FoundTournamentSettingRow> FindTournamentSettingService { get; }

        public BLPlayerNotification PlayerNotification { get; private set; }

        public IDictionary<BLBaseGUID, FoundTournamentRow> Tournaments { get; private set; }
        public IDictionary<BLBaseGUID, FoundTournamentSettingRow> TournamentSettings { get; private set; }

        /// <summary>
        /// Both callbacks are write-only, and if one is unset its result is dropped without notice.
        /// </summary>
        public Action<bool> OnLoad { private get; set; }
        public Action<bool> OnSave { private get; set; }
        public WebDocPageUrl WebDocPageUrl { get; }

        /// <summary>
        /// With an id this returns at once and OnLoad fires later, after the server and tournament
        /// lookups finish. Without an id it reports success synchronously, because the constructor
        /// has already created a notification.
        /// </summary>
        public void Load()
        {
            if (playerNotificationId != null)
            {
                LoadData();
            }
            else if (PlayerNotification != null)
            {
                OnLoad?.Invoke(true);
            }
            else
            {
                OnLoad?.Invoke(false);
            }
        }

        /// <summary>
        /// Requests the same user type and access area that the navigation service was built with.
        /// </summary>
        public Task<DictionaryServiceResult<BLAccessRuleItem>> GetAccessRules()
        {
            return accessRuleRepository.LoadRules(Constants.UserTypes.Player,
                new[] { Constants.UserAccessAreas.PlayerNotification });
        }

        /// <summary>
        /// Async void, so callers cannot await it; exceptions are caught here and passed to
        /// MessageHelper.ProcessError, in which case OnLoad is not invoked.
        /// </summary>
        private async void LoadData()
        {
            try
            {
                var eventArgs = await playerNotificationRepository.Get(playerNotificationId);
                if (eventArgs.IsLoaded)
                {
                    // The notification must be assigned before LoadTournamentData, which reads its
                    // message links, and OnLoad(true) fires only after the lookups are filled.
                    PlayerNotification = eventArgs.Objects.Cast<BLPlayerNotification>().First();
                    await LoadTournamentData();
                    OnLoad?.Invoke(true);
                }
                else
                {
                    OnLoad?.Invoke(false);
                }

            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        private async Task LoadTournamentData()
        {
            // Gathers the internal link of every message that has one and splits the links by
            // type. For example, links to tournaments A and B and to setting S give ids [A, B] and
            // [S].
            var links = PlayerNotification.Messages.Values
                .Where(message => message.InternalLink != null)
                .Select(message => message.InternalLink)
                .ToList();

            var tournamentIds = links
                .Where(link => link.Type == InternalLinkType.Tournament)
                .Select(link => link.TournamentId)
                .ToList();
            var tournamentSettingIds = links
                .Where(link => link.Type == InternalLinkType.TournamentSetting)
                .Select(link => link.TournamentSettingId)
                .ToList();

            // A query starts only for a non-empty id list, and both run concurrently; reading
            // Result after WhenAll does not block.
            var tasks = new List<Task>();
            Task<IReadOnlyList<BLFoundTournament>> tournamentsTask = null;
            if (tournamentIds.Any())
            {
                tournamentsTask = LoadTournaments(tournamentIds);
                tasks.Add(tournamentsTask);
            }
            Task<IReadOnlyList<BLFoundTournamentSetting>> tournamentSettingsTask = null;
            if (tournamentSettingIds.Any())
            {
                tournamentSettingsTask = LoadTournamentSettings(tournamentSettingIds);
                tasks.Add(tournamentSettingsTask);
            }

            await Task.WhenAll(tasks);
            var tournaments = tournamentsTask?.Result;
            // A null result means the query did not load, and the lookup then keeps its previous
            // contents.
            if (tournaments != null)
            {
                Tournaments = tournaments.ToDictionary(tournament => tournament.Guid,
                    tournament => new FoundTournamentRow(tournament));
            }

            var tournamentSettings = tournamentSettingsTask?.Result;
            if (tournamentSettings != null)
            {
                TournamentSettings = tournamentSettings.ToDictionary(setting => setting.Guid,
                    setting => new FoundTournamentSettingRow(setting));
            }
        }

        private async Task<IReadOnlyList<BLFoundTournament>> LoadTournaments(
            IReadOnlyList<BLBaseGUID> tournamentIds)
        {
            var eventArgs = await tournamentRepository.FindTournamentByIds(tournamentIds);

            // Returns null rather than an empty list when the repository reports the objects as
            // not loaded.
            return eventArgs.IsLoaded ? eventArgs.Objects.Cast<BLFoundTournament>().ToList() : null;
        }

        private async Task<IReadOnlyList<BLFoundTournamentSetting>> LoadTournamentSettings(
            IReadOnlyList<BLBaseGUID> settingIds)
        {
            var eventArgs = await tournamentSettingRepository.FindTournamentSettingsByIds(settingIds);

            return eventArgs.IsLoaded ? eventArgs.Objects.Cast<BLFoundTournamentSetting>().ToList() : null;
        }

        /// <summary>
        /// Async void like LoadData: OnSave receives the IsLoaded flag first, and logic errors are
        /// shown after it. If the call throws, OnSave is skipped and the error goes to
        /// MessageHelper.ProcessError.
        /// </summary>
        public async void Save()
        {
            try
            {
                var eventArgs = await playerNotificationRepository.Set(PlayerNotification);
                OnSave?.Invoke(eventArgs.IsLoaded);
                if (eventArgs.LogicErrors.Any())
                {
                    GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
                }
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }
    }
}
