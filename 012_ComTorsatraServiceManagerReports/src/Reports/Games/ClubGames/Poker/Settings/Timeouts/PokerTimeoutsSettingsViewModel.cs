/*
 * Loads a poker timeouts configuration from a repository, lets the user edit it as whole or
 * fractional seconds, minutes, counts and flags, and writes it back. Load fetches the
 * configuration into the settings field and calls Init, which turns each TimeSpan into the unit
 * its property is edited in and derives the checkbox states. Save reverses the conversion into the
 * same settings object, writes null for each group whose feature flag is off, has the three
 * animation sub-view models save, then sends the object to the repository. ValidateProperty
 * rejects zero values, gated by the same feature flags, and the checkbox setters re-run validation
 * on dependent fields when cleared. Save reads settings without a null check, so it relies on a
 * Load that stored a configuration.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    /// <summary>
    /// Editable state for the poker timeouts page. The base class supplies the save workflow
    /// (SaveEnabled, OnSave, Validate), and IAsyncLoadViewModel supplies the Load entry point.
    /// </summary>
    class PokerTimeoutsSettingsViewModel: AsyncSaveViewModel, IAsyncLoadViewModel
    {
        /// <summary>
        /// Opens a message template for editing by id. OpenEmailTemplate uses it, and its
        /// EditEnabled flag is copied once in the constructor.
        /// </summary>
        private readonly MessageTemplateNavigationService messageTemplateNavigationService;
        /// <summary>
        /// Source and sink of the configuration. Load calls GetPokerTimeoutSettings and Save calls
        /// SetPokerTimeoutSettings.
        /// </summary>
        private readonly TimeoutsSettingsRepository        timeoutsSettingsRepository;
        /// <summary>
        /// Provides the documentation base URL, the lookup dictionaries and the constants used for
        /// the default reminder period.
        /// </summary>
        private readonly SessionContext                    sessionContext;

        /// <summary>
        /// The backing fields hold values in editing units, not TimeSpans. Most timing fields are
        /// seconds, BuyInLimitPeriod and the kick-after-time fields are minutes, and the
        /// kick-after-hands and unregister fields are plain counts.
        /// </summary>
        private int    timeToShowMuckPocketCards;
        private int    timeToPostStraddle;
        private int    timeToBuyChips;
        private int    delayBeforeStartingFirstHand;
        /// <summary>
        /// Decimal fields keep fractional seconds, so 1.5 here round-trips as a 1.5 second
        /// TimeSpan. The int fields lose any fraction.
        /// </summary>
        private decimal delayBetweenHands;
        private decimal  delayAfterBettingRound;
        private decimal  delayAfterBettingRoundWhenAllGoAllIn;
        private int    showBbjAnimation;
        private decimal  showKoAnimation;
        private decimal  showBountyJpAnimation;
        private int    showWinnersCombination;
        private int    buyInLimitPeriod;
        private bool   unregisterPlayersChecked;
        private int    unregisterLoggedOutPlayersFromSng;
        private bool   kickOutChecked;
        private bool kickOutBoostChecked;
        private int    kickInactivePlayersFromTableAfterHands;
        private int    kickInactivePlayersFromTableAfterTime;
        private int    kickInactivePlayersFromBoostAfterTime;
        private bool   rematchHuSng;
        private int    timeToAcceptRejectRematch;
        private bool   playSameSng;
        private int    chineseDelayBetweenRounds;
        private int    chineseShowWinnersCombination;
        private bool   sendNotification;
        private int    periodCount;
        /// <summary>
        /// The reminder period unit, chosen from PeriodTypes. Save writes it into
        /// TicketExpirationReminderConfig only while SendNotification is set.
        /// </summary>
        private BLBaseGUID periodType;
        private ObservableCollection<GuidItemViewModel> periodTypes;
        /// <summary>
        /// The configuration from the latest successful load. It is null until one succeeds. Init
        /// reads from it, and Save mutates this same object in place before sending it back.
        /// </summary>
        private CommonGameConfig                        settings;
        private int                                     timeoutToShowCanceledTournaments;
        private decimal showBombPotAnimation;

        /// <summary>
        /// Feature flags are read once here into get-only properties, so they stay fixed for the
        /// life of the instance. They decide which fields Save writes or nulls and which fields
        /// ValidateProperty checks.
        /// </summary>
        public PokerTimeoutsSettingsViewModel(
            TimeoutsSettingsRepository        timeoutsSettingsRepository,
            MessageTemplateNavigationService  messageTemplateNavigationService,
            FeaturesService                   featuresService,
            SessionContext                    sessionContext)
        {
            this.timeoutsSettingsRepository       = timeoutsSettingsRepository;
            this.messageTemplateNavigationService = messageTemplateNavigationService;
            this.sessionContext                   = sessionContext;

            PokerRingGamesFeatureEnabled = featuresService.HasFeature(FeatureKeys.POKER_RING_GAMES);
            BoostPokerFeatureEnabled = featuresService.HasFeature(FeatureKeys.BOOST_POKER);
            PokerTournamentsFeatureEnabled = featuresService.HasFeature(FeatureKeys.POKER_TOURNAMENTS);
            BadBeatJackpotFeatureEnabled = featuresService.HasFeature(FeatureKeys.BAD_BEAT_JACKPOT);
            ChinesePokerRingGamesFeatureEnabled      = featuresService.HasFeature(FeatureKeys.CHINESE_POKER_RING_GAMES);
            TicketEnabled                     = featuresService.HasFeature(FeatureKeys.TICKETS);
            EmailNotificationEnabled          = featuresService.HasFeature(FeatureKeys.EMAIL_NOTIFICATION);
            BountyJackpotFeatureEnabled       = featuresService.HasFeature(FeatureKeys.BOUNTY_JACKPOT);
            KnockoutTournamentsFeatureEnabled = featuresService.HasFeature(FeatureKeys.KNOCKOUT_TOURNAMENTS);

            // The command parameter picks a documentation page through GetPage. A value outside
            // the six handled types makes GetPage throw.
            OpenCommand = new DelegateCommand<PokerTimeoutsSettingsType>(Open);
            OpenHelpCommand = new DelegateCommand(OpenHelp);
            OpenEmailTemplateCommand = new DelegateCommand(OpenEmailTemplate);

            // Snapshot of the navigation service's flag at construction; it is not refreshed
            // later.
            EditTemplateEnabled = messageTemplateNavigationService.EditEnabled;

            // The URL value is read once and handed to all three animation sub-view models. They
            // share one type but are separate instances, each initialised from its own
            // configuration section in Init.
            var pageUrl = sessionContext.WebDocPageUrl.Value;
            BustedPlayerAnimationNonKoTournamentsViewModel = new BustedPlayerAnimationKoTournamentsViewModel(pageUrl);
            BustedPlayerAnimationKoTournamentsViewModel    = new BustedPlayerAnimationKoTournamentsViewModel(pageUrl);
            BombPotAnimationViewModel = new BustedPlayerAnimationKoTournamentsViewModel(pageUrl);
        }
        public ICommand OpenCommand { get; }
        public ICommand OpenHelpCommand { get; }
        public ICommand OpenEmailTemplateCommand { get; }

        public int TimeoutToShowCanceledTournaments
        {
            get { return timeoutToShowCanceledTournaments; }
            set { SetPropertyValue( ref timeoutToShowCanceledTournaments, value, nameof(TimeoutToShowCanceledTournaments) ); }
        }

        public int TimeToShowMuckPocketCards
        {
            get { return timeToShowMuckPocketCards; }
            set { SetPropertyValue(ref timeToShowMuckPocketCards, value, nameof(TimeToShowMuckPocketCards)); }
        }

        public int TimeToPostStraddle
        {
            get { return timeToPostStraddle; }
            set { SetPropertyValue(ref timeToPostStraddle, value, nameof(TimeToPostStraddle)); }
        }

        public int TimeToBuyChips
        {
            get { return timeToBuyChips; }
            set { SetPropertyValue(ref timeToBuyChips, value, nameof(TimeToBuyChips)); }
        }

        public int DelayBeforeStartingFirstHand
        {
            get { return delayBeforeStartingFirstHand; }
            set { SetPropertyValue(ref delayBeforeStartingFirstHand, value, nameof(DelayBeforeStartingFirstHand)); }
        }

        public decimal DelayBetweenHands
        {
            get { return delayBetweenHands; }
            set { SetPropertyValue(ref delayBetweenHands, value, nameof(DelayBetweenHands)); }
        }

        public decimal DelayAfterBettingRound
        {
            get { return delayAfterBettingRound; }
            set { SetPropertyValue(ref delayAfterBettingRound, value, nameof(DelayAfterBettingRound)); }
        }

        public decimal DelayAfterBettingRoundWhenAllGoAllIn
        {
            get { return delayAfterBettingRoundWhenAllGoAllIn; }
            set { SetPropertyValue(ref delayAfterBettingRoundWhenAllGoAllIn, value, nameof(DelayAfterBettingRoundWhenAllGoAllIn)); }
        }

        public int ShowBbjAnimation
        {
            get { return showBbjAnimation; }
            set { SetPropertyValue(ref showBbjAnimation, value, nameof(ShowBbjAnimation)); }
        }

        public decimal ShowKoAnimation
        {
            get { return showKoAnimation; }
            set { SetPropertyValue(ref showKoAnimation, value, nameof(ShowKoAnimation)); }
        }

        public decimal ShowBountyJpAnimation
        {
            get { return showBountyJpAnimation; }
            set { SetPropertyValue(ref showBountyJpAnimation, value, nameof(ShowBountyJpAnimation)); }
        }

        public int ShowWinnersCombination
        {
            get { return showWinnersCombination; }
            set { SetPropertyValue(ref showWinnersCombination, value, nameof(ShowWinnersCombination)); }
        }

        public int BuyInLimitPeriod
        {
            get { return buyInLimitPeriod; }
            set { SetPropertyValue(ref buyInLimitPeriod, value, nameof(BuyInLimitPeriod)); }
        }

        public bool UnregisterPlayersChecked
        {
            get { return unregisterPlayersChecked; }
            set
            {
                // The change handler runs only when SetPropertyValue reports true, so assigning
                // the current value again does not re-run validation.
                if (SetPropertyValue(ref unregisterPlayersChecked, value, nameof(UnregisterPlayersChecked)))
                {
                    OnUnregisterPlayersChecked();
                }
            }
        }

        public decimal ShowBombPotAnimation
        {
            get { return showBombPotAnimation; }
            set { SetPropertyValue(ref showBombPotAnimation, value, nameof(ShowBombPotAnimation)); }
        }

        /// <summary>
        /// ValidateProperty flags a zero count only while the box is checked. Re-validating on
        /// uncheck lets an error shown while checked be re-evaluated against the new state.
        /// Checking the box triggers nothing here.
        /// </summary>
        private void OnUnregisterPlayersChecked()
        {
            if( !UnregisterPlayersChecked )
            {
                Validate( nameof(UnregisterLoggedOutPlayersFromSng) );
            }
        }

        public int UnregisterLoggedOutPlayersFromSng
        {
            get { return unregisterLoggedOutPlayersFromSng; }
            set { SetPropertyValue(ref unregisterLoggedOutPlayersFromSng, value, nameof(UnregisterLoggedOutPlayersFromSng)); }
        }

        public bool KickOutChecked
        {
            get { return kickOutChecked; }
            set
            {
                // Same pattern as UnregisterPlayersChecked: only a real change of value reaches
                // OnKickOutChecked.
                if (SetPropertyValue(ref kickOutChecked, value, nameof(KickOutChecked)))
                {
                    OnKickOutChecked();
                }
            }
        }

        public bool KickOutBoostChecked
        {
            get { return kickOutBoostChecked; }
            set
            {
                if (SetPropertyValue(ref kickOutBoostChecked, value, nameof(KickOutBoostChecked)))
                {
                    OnKickOutBoostChecked();
                }
            }
        }

        /// <summary>
        /// Both table fields depend on this one checkbox, so both are re-validated when it is
        /// cleared. Their zero checks then no longer apply.
        /// </summary>
        private void OnKickOutChecked()
        {
            if( !KickOutChecked )
            {
                Validate( nameof(KickInactivePlayersFromTableAfterTime) );
                Validate( nameof(KickInactivePlayersFromTableAfterHands) );
            }
        }

        /// <summary>
        /// Only the boost time field depends on KickOutBoostChecked, so it is the only one
        /// re-validated.
        /// </summary>
        private void OnKickOutBoostChecked()
        {
            if( !KickOutBoostChecked )
            {
                Validate( nameof(KickInactivePlayersFromBoostAfterTime) );
            }
        }

        public int KickInactivePlayersFromTableAfterHands
        {
            get { return kickInactivePlayersFromTableAfterHands; }
            set { SetPropertyValue(ref kickInactivePlayersFromTableAfterHands, value, nameof(KickInactivePlayersFromTableAfterHands)); }
        }

        public int KickInactivePlayersFromTableAfterTime
        {
            get { return kickInactivePlayersFromTableAfterTime; }
            set { SetPropertyValue(ref kickInactivePlayersFromTableAfterTime, value, nameof(KickInactivePlayersFromTableAfterTime)); }
        }

        public int KickInactivePlayersFromBoostAfterTime
        {
            get { return kickInactivePlayersFromBoostAfterTime; }
            set { SetPropertyValue(ref kickInactivePlayersFromBoostAfterTime, value, nameof(KickInactivePlayersFromBoostAfterTime)); }
        }

        public bool RematchHuSng
        {
            get { return rematchHuSng; }
            set { SetPropertyValue(ref rematchHuSng, value, nameof(RematchHuSng)); }
        }

        public int TimeToAcceptRejectRematch
        {
            get { return timeToAcceptRejectRematch; }
            set { SetPropertyValue(ref timeToAcceptRejectRematch, value, nameof(TimeToAcceptRejectRematch)); }
        }

        public bool PlaySameSng
        {
            get { return playSameSng; }
            set { SetPropertyValue(ref playSameSng, value, nameof(PlaySameSng)); }
        }

        public int ChineseDelayBetweenRounds
        {
            get { return chineseDelayBetweenRounds; }
            set { SetPropertyValue(ref chineseDelayBetweenRounds, value, nameof(ChineseDelayBetweenRounds)); }
        }

        public int ChineseShowWinnersCombination
        {
            get { return chineseShowWinnersCombination; }
            set { SetPropertyValue(ref chineseShowWinnersCombination, value, nameof(ChineseShowWinnersCombination)); }
        }
        /// <summary>
        /// Set once in the constructor and also usable for binding. Each flag gates one group in
        /// Save and in ValidateProperty.
        /// </summary>
        public bool PokerRingGamesFeatureEnabled { get; }
        public bool BoostPokerFeatureEnabled { get; }
        public bool PokerTournamentsFeatureEnabled { get; }
        public bool BadBeatJackpotFeatureEnabled { get; }
        public bool ChinesePokerRingGamesFeatureEnabled              { get; }

        public bool SendNotification
        {
            get { return sendNotification; }
            set { SetPropertyValue(ref sendNotification, value, nameof(SendNotification)); }
        }

        public int PeriodCount
        {
            get { return periodCount; }
            set { SetPropertyValue(ref periodCount, value, nameof(PeriodCount)); }
        }

        public BLBaseGUID PeriodType
        {
            get { return periodType; }
            set { SetPropertyValue(ref periodType, value, nameof(PeriodType)); }
        }

        public ObservableCollection<GuidItemViewModel> PeriodTypes
        {
            get { return periodTypes; }
            set { SetPropertyValue(ref periodTypes, value, nameof(PeriodTypes)); }
        }

        /// <summary>
        /// Both properties are the same type. Init feeds one from the non-KO section and the other
        /// from the KO section, and Save saves them both.
        /// </summary>
        public BustedPlayerAnimationKoTournamentsViewModel BustedPlayerAnimationNonKoTournamentsViewModel { get; }
        public BustedPlayerAnimationKoTournamentsViewModel BustedPlayerAnimationKoTournamentsViewModel { get; }

        public BustedPlayerAnimationKoTournamentsViewModel BombPotAnimationViewModel { get; }
        public bool                                        TicketEnabled                     { get; }
        public bool                                        EmailNotificationEnabled          { get; }
        public bool BountyJackpotFeatureEnabled { get; }
        public bool KnockoutTournamentsFeatureEnabled { get; }
        public bool                                        EditTemplateEnabled               { get; }

        /// <summary>
        /// Maps each section of the page to its documentation page for the per-section help. For
        /// example, Rematch maps to the rematch page.
        /// </summary>
        private static WebDocPage GetPage(PokerTimeoutsSettingsType type)
        {
            switch (type)
            {
                case PokerTimeoutsSettingsType.Timeouts:
                    return WebDocPages.DOCS_URL_OTHER_SETTINGS_POKER_GAMES_TIMEOUTS;
                case PokerTimeoutsSettingsType.Dealing:
                    return WebDocPages.DOCS_URL_OTHER_SETTINGS_POKER_GAMES_CARD_DEALING_DELAYS;
                case PokerTimeoutsSettingsType.AnimationTime:
                    return WebDocPages.DOCS_URL_OTHER_SETTINGS_POKER_GAMES_CARD_ANIMATION_TIME;
                case PokerTimeoutsSettingsType.BuyinObligation:
                    return WebDocPages.DOCS_URL_OTHER_SETTINGS_POKER_GAMES_BUYIN_OBLIGATION;
                case PokerTimeoutsSettingsType.InactivitySettings:
                    return WebDocPages.DOCS_URL_OTHER_SETTINGS_POKER_GAMES_INACTIVITY_SETTINGS;
                case PokerTimeoutsSettingsType.Rematch:
                    return WebDocPages.DOCS_URL_OTHER_SETTINGS_POKER_GAMES_REMATCH;
                default:
                    throw new ArgumentOutOfRangeException($"Unsupported settings type: {type}");
            }
        }

        private void Open(PokerTimeoutsSettingsType type)
        {
            // The page is opened relative to the session's documentation URL, the same source the
            // constructor reads for the sub-view models.
            GetPage(type).Open(this.sessionContext.WebDocPageUrl);
        }

        private void OpenHelp()
        {
            // The general help page for the whole settings screen, as opposed to the per-section
            // pages of Open.
            WebDocPages.DOCS_URL_OTHER_SETTINGS_POKER_GAMES.Open(this.sessionContext.WebDocPageUrl);
        }

        private void OpenEmailTemplate()
        {
            // This needs a loaded reminder config with a template. With no config loaded, it
            // does nothing.
            if (settings?.TicketExpirationReminderConfig?.Template == null)
            {
                return;
            }
            var id = settings.TicketExpirationReminderConfig.Template.Id;
            messageTemplateNavigationService.Open(id);
        }

        public async Task Load()
        {
            // Set before the await, so the loading state is visible while the repository call
            // runs.
            IsLoading = true;

            // ConfigureAwait(true) resumes on the captured context, so the property sets in Init
            // and the flag changes below happen back on the UI context and not on a pool thread.
            var result = await timeoutsSettingsRepository
                .GetPokerTimeoutSettings()
                .ConfigureAwait( true );

            if (result.IsLoaded)
            {
                // If the load fails, settings keeps whatever it held before. On a first failed
                // load it is null, and Init below is skipped.
                settings = result.Value;
            }

            // Init runs even when the load failed, as long as settings was set by this or an
            // earlier load.
            if (settings != null)
            {
                Init();
            }

            IsLoading = false;
            // With no settings loaded there is nothing to save.
            SaveEnabled = settings != null;
        }

        /// <summary>
        /// Truncates toward zero through the int cast, so 2.9 seconds becomes 2. A null becomes 0.
        /// </summary>
        private static int GetSeconds(TimeSpan? timeSpan)
        {
            return (int)(timeSpan ?? TimeSpan.Zero).TotalSeconds;
        }

        private static decimal GetDecimalSeconds(TimeSpan? timeSpan)
        {
            // Keeps fractional seconds: 1.5 seconds becomes 1.5m. A null becomes 0.
            return (decimal)(timeSpan ?? TimeSpan.Zero).TotalSeconds;
        }

        private static int GetMinutes(TimeSpan? timeSpan)
        {
            // A null becomes TimeSpan.Zero before the ToTotalMinutes extension converts it.
            return (timeSpan ?? TimeSpan.Zero).ToTotalMinutes();
        }

        /// <summary>
        /// Fills every editable property from settings through the public setters, so the checkbox
        /// setters fire their revalidation when a value changes. Besides the null checks on the
        /// reminder configuration, it reads BombPotAnimation and the two busted-player sections
        /// directly, so those are expected to be present.
        /// </summary>
        private void Init()
        {
            TimeToBuyChips = GetSeconds(settings.TimeToBuyChips);
            TimeToPostStraddle = GetSeconds(settings.TimeToPostStraddle);
            TimeToShowMuckPocketCards = GetSeconds(settings.TimeToShowMuckPocketCards);
            TimeoutToShowCanceledTournaments = GetSeconds(settings.TimeoutToShowCanceledTournaments);
            DelayBeforeStartingFirstHand = GetSeconds(settings.DelayBeforeStartingFirstHand);
            DelayBetweenHands = GetDecimalSeconds(settings.DelayBetweenHands);
            DelayAfterBettingRound = GetDecimalSeconds(settings.DelayAfterBettingRound);
            DelayAfterBettingRoundWhenAllGoAllIn = GetDecimalSeconds(settings.DelayAfterBettingRoundWhenAllGoAllIn);
            ShowWinnersCombination = GetSeconds(settings.ShowWinnersCombination);
            ShowBbjAnimation = GetSeconds(settings.ShowBbjAnimation);
            ShowKoAnimation = GetDecimalSeconds(settings.ShowKoAnimation);
            ShowBountyJpAnimation = GetDecimalSeconds(settings.ShowBountyJpAnimation);
            BuyInLimitPeriod = GetMinutes(settings.BuyInLimitPeriod);
            // BombPotAnimation is dereferenced without a null check, so the loaded configuration
            // must carry it.
            ShowBombPotAnimation = GetDecimalSeconds(settings.BombPotAnimation.Time);

            // time and hands are set or unset together
            var kickFromTableAfterTime = settings.KickInactivePlayersFromTableAfterTime ?? TimeSpan.Zero;
            var kickFromTableAfterHands = settings.KickInactivePlayersFromTableAfterHands ?? 0;

            // Example: time 10 minutes and hands 3 give a checked box with 10 and 3. A missing or
            // zero hands count gives an unchecked box, and both fields are reset to 0 whatever the
            // time held.
            if (kickFromTableAfterTime != TimeSpan.MinValue && kickFromTableAfterHands != 0)
            {
                KickOutChecked = true;
                KickInactivePlayersFromTableAfterTime = GetMinutes(kickFromTableAfterTime);
                KickInactivePlayersFromTableAfterHands = kickFromTableAfterHands;
            }
            else
            {
                KickOutChecked = false;
                KickInactivePlayersFromTableAfterTime = 0;
                KickInactivePlayersFromTableAfterHands = 0;
            }

            var kickFromBoostAfterTime = settings.KickInactivePlayersFromBoostAfterTime;

            // Null, MinValue and Zero all mean boost kicking is off. Example: 15 minutes gives a
            // checked box and 15. The int cast truncates, so 90 seconds shows as 1 minute.
            if (kickFromBoostAfterTime != null
                && kickFromBoostAfterTime != TimeSpan.MinValue
                && kickFromBoostAfterTime != TimeSpan.Zero)
            {
                KickOutBoostChecked = true;
                KickInactivePlayersFromBoostAfterTime = (int)kickFromBoostAfterTime.Value.TotalMinutes;
            }
            else
            {
                KickOutBoostChecked = false;
                KickInactivePlayersFromBoostAfterTime = 0;
            }

            // A non-zero count means the option is on. Zero or null clears the box and the count,
            // matching the 0 that Save writes when the box is unchecked.
            var unregisterAfterSngStartCount = settings.UnregisterLoggedOutPlayersFromSng ?? 0;
            if (unregisterAfterSngStartCount != 0)
            {
                UnregisterPlayersChecked = true;
                UnregisterLoggedOutPlayersFromSng = unregisterAfterSngStartCount;
            }
            else
            {
                UnregisterPlayersChecked = false;
                UnregisterLoggedOutPlayersFromSng = 0;
            }

            // Missing flags and times fall back to false and 0. When RematchHuSng is false, a zero
            // rematch time passes validation.
            RematchHuSng = settings.RematchHuSng ?? false;
            TimeToAcceptRejectRematch = settings.TimeToAcceptRejectRematch ?? 0;
            PlaySameSng = settings.PlaySameSng ?? false;
            ChineseDelayBetweenRounds = GetSeconds(settings.ChineseDelayBetweenRounds);
            ChineseShowWinnersCombination = GetSeconds(settings.ChineseShowWinnerCombination);

            // The period choices are rebuilt from the session dictionary on each Init, replacing
            // the bound collection rather than updating it.
            var dictionary = sessionContext.Dictionaries.GetDictionary("DYID_TICKET_EXPIRATION_REMINDER_PERIOD");
            PeriodTypes = ComboUtils.GetGuidItemViewModels(dictionary);

            // The reminder fields are only meaningful when both the tickets and email notification
            // features are on. Otherwise they keep their current values.
            if (EmailNotificationEnabled && TicketEnabled)
            {
                var reminderConfig = settings.TicketExpirationReminderConfig;
                if (reminderConfig == null)
                {
                    // This return also skips initialising the three animation sub-view models at
                    // the end of this method. With both features on and no reminder config, those
                    // sub-view models keep their earlier state.
                    return;
                }

                var periodType = reminderConfig.PeriodType;

                // A stored period type means reminders are on, and the stored period and type are
                // shown.
                if (!(periodType is null))
                {
                    SendNotification = true;

                    PeriodType = periodType;
                    PeriodCount = reminderConfig.Period;

                }
                else
                {
                    // Without a stored type, the form is primed with one day as a default.
                    // SendNotification is not changed here, and Save writes these defaults only if
                    // it is set.
                    PeriodCount = 1;
                    PeriodType = sessionContext.Constants.DatePeriodIds.Daily;
                }
            }

            // Each sub-view model is initialised from its own section of the same settings object.
            BustedPlayerAnimationKoTournamentsViewModel.Init(settings.BustedPlayerAnimationKoTournaments);
            BustedPlayerAnimationNonKoTournamentsViewModel.Init(settings.BustedPlayerAnimationNonKoTournaments);
            BombPotAnimationViewModel.Init(settings.BombPotAnimation);
        }

        /// <summary>
        /// For each feature-gated group, an enabled feature writes the edited values converted back
        /// to TimeSpans, and a disabled one writes null. The values are written into the object
        /// from the last load, so fields not touched here keep their loaded values.
        /// </summary>
        protected override async Task Save()
        {
            if (PokerRingGamesFeatureEnabled)
            {
                settings.TimeToBuyChips = TimeSpan.FromSeconds(TimeToBuyChips);
                settings.TimeToPostStraddle = TimeSpan.FromSeconds(TimeToPostStraddle);
                settings.TimeToShowMuckPocketCards = TimeSpan.FromSeconds(TimeToShowMuckPocketCards);
                settings.DelayBeforeStartingFirstHand = TimeSpan.FromSeconds(DelayBeforeStartingFirstHand);
                // Minutes here, matching the GetMinutes conversion in Init. Example: 30 becomes a
                // 30-minute TimeSpan.
                settings.BuyInLimitPeriod = TimeSpan.FromMinutes(BuyInLimitPeriod);
                // The decimal goes through double for TimeSpan.FromSeconds, so 2.5m becomes 2.5
                // seconds. This field is written only under ring games, and the else branch leaves
                // it as loaded.
                settings.BombPotAnimation.Time = TimeSpan.FromSeconds((double)ShowBombPotAnimation);
                // An unchecked box writes Zero and 0. Init reads a zero hands count back as
                // unchecked, so the state round-trips.
                settings.KickInactivePlayersFromTableAfterTime = KickOutChecked ? TimeSpan.FromMinutes(KickInactivePlayersFromTableAfterTime) : TimeSpan.Zero;
                settings.KickInactivePlayersFromTableAfterHands = KickOutChecked ? KickInactivePlayersFromTableAfterHands : 0;
            }
            else
            {
                settings.TimeToBuyChips = null;
                settings.TimeToPostStraddle = null;
                settings.TimeToShowMuckPocketCards = null;
                settings.DelayBeforeStartingFirstHand = null;
                settings.BuyInLimitPeriod = null;
                settings.KickInactivePlayersFromTableAfterTime = null;
                settings.KickInactivePlayersFromTableAfterHands = null;
            }

            if(BoostPokerFeatureEnabled)
            {
                // Zero stands for off, and Init treats Zero, MinValue and null alike as an
                // unchecked box.
                settings.KickInactivePlayersFromBoostAfterTime = KickOutBoostChecked ? TimeSpan.FromMinutes(KickInactivePlayersFromBoostAfterTime) : TimeSpan.Zero;
            }
            else
            {
                settings.KickInactivePlayersFromBoostAfterTime = null;
            }

            if (PokerTournamentsFeatureEnabled)
            {
                // 0 when unchecked, which Init reads back as an unchecked box.
                settings.UnregisterLoggedOutPlayersFromSng = UnregisterPlayersChecked ? UnregisterLoggedOutPlayersFromSng : 0;
                settings.RematchHuSng = RematchHuSng;
                settings.TimeToAcceptRejectRematch = TimeToAcceptRejectRematch;
                settings.PlaySameSng = PlaySameSng;
                // This field is written under the tournaments feature, and its validation sits in
                // the tournaments block below.
                settings.TimeoutToShowCanceledTournaments = TimeSpan.FromSeconds(TimeoutToShowCanceledTournaments);
            }
            else
            {
                settings.UnregisterLoggedOutPlayersFromSng = null;
                settings.RematchHuSng = null;
                settings.TimeToAcceptRejectRematch = null;
                settings.PlaySameSng = null;
                settings.TimeoutToShowCanceledTournaments = null;
            }

            if (BadBeatJackpotFeatureEnabled)
            {
                settings.ShowBbjAnimation = TimeSpan.FromSeconds(ShowBbjAnimation);
            }
            else
            {
                settings.ShowBbjAnimation = null;
            }

            if (KnockoutTournamentsFeatureEnabled)
            {
                settings.ShowKoAnimation = TimeSpan.FromSeconds((double)ShowKoAnimation);
            }
            else
            {
                settings.ShowKoAnimation = null;
            }

            if (BountyJackpotFeatureEnabled)
            {
                settings.ShowBountyJpAnimation = TimeSpan.FromSeconds((double)ShowBountyJpAnimation);
            }
            else
            {
                settings.ShowBountyJpAnimation = null;
            }

            // These four have no feature gate and are always written, matching the ungated switch
            // at the end of ValidateProperty.
            settings.DelayBetweenHands = TimeSpan.FromSeconds((double)DelayBetweenHands);
            settings.DelayAfterBettingRound = TimeSpan.FromSeconds((double)DelayAfterBettingRound);
            settings.DelayAfterBettingRoundWhenAllGoAllIn = TimeSpan.FromSeconds((double)DelayAfterBettingRoundWhenAllGoAllIn);
            settings.ShowWinnersCombination = TimeSpan.FromSeconds(ShowWinnersCombination);

            // Note the property name mismatch: the model field is ChineseShowWinnerCombination,
            // singular, while the view model property is ChineseShowWinnersCombination.
            if (ChinesePokerRingGamesFeatureEnabled)
            {
                settings.ChineseDelayBetweenRounds = TimeSpan.FromSeconds(ChineseDelayBetweenRounds);
                settings.ChineseShowWinnerCombination = TimeSpan.FromSeconds(ChineseShowWinnersCombination);
            }
            else
            {
                settings.ChineseDelayBetweenRounds = null;
                settings.ChineseShowWinnerCombination = null;
            }

            // TicketExpirationReminderConfig may be null, as Init allows, and is then left as is.
            if (EmailNotificationEnabled && TicketEnabled && settings.TicketExpirationReminderConfig != null)
            {
                // Turning notifications off is stored as period 0 and a null type. Init reads a
                // null type back as off and fills in the one-day default.
                if (SendNotification)
                {
                    settings.TicketExpirationReminderConfig.Period = PeriodCount;
                    settings.TicketExpirationReminderConfig.PeriodType = PeriodType;
                }
                else
                {
                    settings.TicketExpirationReminderConfig.Period = 0;
                    settings.TicketExpirationReminderConfig.PeriodType = null;
                }
            }

            // Run before the repository write, so each sub-view model saves before settings is
            // sent.
            BustedPlayerAnimationNonKoTournamentsViewModel.Save();
            BustedPlayerAnimationKoTournamentsViewModel.Save();
            BombPotAnimationViewModel.Save();

            var result = await timeoutsSettingsRepository
                .SetPokerTimeoutSettings( settings )
                .ConfigureAwait( true );

            // The result's IsLoaded flag is what reports success or failure to the base save
            // workflow.
            OnSave(result.IsLoaded);
        }

        /// <summary>
        /// Yields errors for the single named property. Every property name appears in at most one
        /// block below, so one call yields at most one error. Fields of a disabled feature never
        /// yield one. Only zero is rejected; this method has no check for negative values.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (PokerRingGamesFeatureEnabled)
            {
                switch (propertyName)
                {
                    case nameof(TimeToBuyChips):
                        if (TimeToBuyChips == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;

                    case nameof(TimeToPostStraddle):
                        if (TimeToPostStraddle == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;

                    case nameof(TimeToShowMuckPocketCards):
                        if (TimeToShowMuckPocketCards == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;

                    case nameof(DelayBeforeStartingFirstHand):
                        if (DelayBeforeStartingFirstHand == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;

                    case nameof(BuyInLimitPeriod):
                        if (BuyInLimitPeriod == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;

                    // The two kick fields are required only while KickOutChecked is set. Clearing
                    // the box re-runs these checks through OnKickOutChecked.
                    case nameof(KickInactivePlayersFromTableAfterTime):
                        if (KickOutChecked && KickInactivePlayersFromTableAfterTime == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;

                    case nameof(KickInactivePlayersFromTableAfterHands):
                        if (KickOutChecked && KickInactivePlayersFromTableAfterHands == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;
                }
            }

            // Both Chinese poker fields are always required while that feature is on, with no
            // checkbox involved.
            if (ChinesePokerRingGamesFeatureEnabled)
            {
                switch (propertyName)
                {
                    case nameof(ChineseDelayBetweenRounds):
                        if (ChineseDelayBetweenRounds == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;

                    case nameof(ChineseShowWinnersCombination):
                        if (ChineseShowWinnersCombination == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;
                }
            }

            if (BadBeatJackpotFeatureEnabled &&
                propertyName == nameof(ShowBbjAnimation) &&
                ShowBbjAnimation == 0)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
            }

            // The decimal comparison is exact, so a fractional value such as 0.5 passes and only
            // an exact zero is rejected.
            if (KnockoutTournamentsFeatureEnabled &&
                propertyName == nameof(ShowKoAnimation) &&
                ShowKoAnimation == 0)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
            }

            if (BountyJackpotFeatureEnabled &&
                propertyName == nameof(ShowBountyJpAnimation) &&
                ShowBountyJpAnimation == 0)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
            }

            if (PokerTournamentsFeatureEnabled)
            {
                switch (propertyName)
                {
                    case nameof(UnregisterLoggedOutPlayersFromSng):
                        // The count is required only while the unregister box is checked.
                        if (UnregisterPlayersChecked && UnregisterLoggedOutPlayersFromSng == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;

                    case nameof(TimeoutToShowCanceledTournaments):
                        if (TimeoutToShowCanceledTournaments == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;

                    // Required only while RematchHuSng is set. Unlike the kick and unregister
                    // checkboxes, the RematchHuSng setter does not re-run validation on this
                    // field.
                    case nameof(TimeToAcceptRejectRematch):
                        if (RematchHuSng && TimeToAcceptRejectRematch == 0)
                        {
                            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                        }

                        break;
                }
            }

            // The boost timeout is checked only while its checkbox is set, and
            // OnKickOutBoostChecked re-runs this check when the box is cleared.
            if (BoostPokerFeatureEnabled && propertyName == nameof( KickInactivePlayersFromBoostAfterTime))
            {
                if (KickOutBoostChecked)
                {
                    if (KickInactivePlayersFromBoostAfterTime == 0)
                    {
                        yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                    }
                }
            }

            // Ungated fields that Save always writes. Each must be non-zero regardless of the
            // enabled features.
            switch (propertyName)
            {
                case nameof(DelayBetweenHands):
                    if (DelayBetweenHands == 0)
                    {
                        yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                    }

                    break;

                case nameof(DelayAfterBettingRound):
                    if (DelayAfterBettingRound == 0)
                    {
                        yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                    }

                    break;

                case nameof(DelayAfterBettingRoundWhenAllGoAllIn):
                    if (DelayAfterBettingRoundWhenAllGoAllIn == 0)
                    {
                        yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                    }

                    break;

                case nameof(ShowWinnersCombination):
                    if (ShowWinnersCombination == 0)
                    {
                        yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                    }

                    break;
            }
        }
    }
}
