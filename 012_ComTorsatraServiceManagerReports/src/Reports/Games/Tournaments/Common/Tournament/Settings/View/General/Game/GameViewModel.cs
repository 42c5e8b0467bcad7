/*
 * Backs the game part of a tournament settings form: the game, seats, minimum and maximum players,
 * level length, break schedule and blind position. Load(bean) must run first, because it builds
 * one game-parameters view model per tournament type and picks the current one. SetDefault or Init
 * then fill the fields, and Save writes them back to tournamentSetting. Other settings sections
 * report their options through the messenger, such as rebuys, late registration, entries and
 * addon. The handlers cache those values in fields, and ValidateProperty reads them to check rules
 * that span sections. Choosing a game runs OnGameSelected, which switches the tournament type,
 * rebuilds the seat range and broadcasts the change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum;
using Com.Torsatra.ServiceManager.Reports.Properties; using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem; using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure; using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View; using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.AllInOrFold; using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Anonymous; using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn; using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries; using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Flipout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Addon;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game.Break;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.LateRegistration; using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.PauseOnFinalTable; using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Rebuys; using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout; using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.TimeLimited;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BombPot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.Boost; using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.KickInactivePlayers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game
{
    internal class GameViewModel : BaseTournamentSettingViewModel
    {
        private const int MIN_SEATS = 2;

        /// <summary>
        /// Returned by ValidateProperty for "BreaksChecked" when rebuys are limited to before the
        /// first break but no level-based break schedule is active.
        /// </summary>
        private const string REBUYS_ALLOWED_BEFORE_FIRST_BREAK_ERROR = "Rebuys 'before 1st break' requires a 'Break by level' to be set";

        /// <summary>
        /// Filled once in Load, keyed by tournament type. SetTournamentType swaps
        /// GameParametersViewModel to the entry for the current type, so switching between a Poker
        /// and a Chinese game reuses that type's existing view model instead of building a new one.
        /// </summary>
        private readonly IDictionary<TournamentType, BaseGameParametersViewModel> gameParametersViewModels;

        /// <summary>
        /// Supplied by the caller. CreateGameParametersViewModel throws for any tournament type
        /// that has no entry here.
        /// </summary>
        private readonly IDictionary<TournamentType, PokerLevelsStructureNavigationService> levelStructureNavigationServices;

        private readonly IMessenger messenger;

        /// <summary>
        /// Last value from AddonCheckedMessage. It only decides whether the soft warning about a
        /// remaining rebuy break is raised when breaks are off.
        /// </summary>
        private bool addonChecked;

        private BLBaseGUID blindPosition;

        private bool blindPositionEnabled;

        private ObservableCollection<GuidItemViewModel> blindPositionList;

        /// <summary>
        /// True means breaks are scheduled by level and false means by time. It only matters while
        /// breaksChecked is true, both in validation and in Save.
        /// </summary>
        private bool breakByLevel;

        private bool breaksChecked;

        /// <summary>
        /// Set by both the re-entry and the multi-entry message, so the most recent of the two
        /// wins. It switches captions and error texts between the "entries" and "players" wording.
        /// </summary>
        private bool entriesChecked;

        private BaseGameParametersViewModel gameParametersViewModel;

        private bool gamesIsReadOnly;

        /// <summary>
        /// Drives MaxPlayersTooltip, and for Sit-and-Go also whether the maximum players field is
        /// shown.
        /// </summary>
        private bool lateRegistrationChecked;

        /// <summary>
        /// Null whenever late registration is unchecked, so the "until 1st break" rule is skipped.
        /// </summary>
        private BLBaseGUID lateRegistrationType;

        private TimeSpan levelLength;

        private int maxPlayers;

        private string maxPlayersTooltip;

        private bool maxPlayersVisible;

        private int minPlayers;

        private string minPlayersTooltip;

        /// <summary>
        /// Null when multi-entry is off. When set, MinPlayers must be at least SelectedSeats times
        /// this count.
        /// </summary>
        private int? multiEntriesCount;

        private string playersCaption;

        /// <summary>
        /// Null when the rebuy option is off, otherwise the level count reported with the rebuy
        /// settings.
        /// </summary>
        private int? rebuyLevels;

        /// <summary>
        /// Tri-state: null means rebuys are off, true means rebuys are limited by levels, and false
        /// means rebuys are limited to before the first break. The BreaksChecked validation
        /// branches on all three.
        /// </summary>
        private bool? rebuyLevelsChecked;

        /// <summary>
        /// Holds every seat count from the selected game's minimum to its maximum, rebuilt by
        /// UpdateSeats on each game selection.
        /// </summary>
        private ObservableCollection<int> seats;

        private int selectedSeats;

        private TournamentType tournamentType;

        private bool teenPattiSettingMaximumVisibility;

        /// <summary>
        /// Only wires dependencies, commands and message subscriptions here. No bean is available
        /// yet, so anything that reads bean or GameParametersViewModel waits for Load.
        /// </summary>
        public GameViewModel(IMessenger messenger, IDictionary<TournamentType, PokerLevelsStructureNavigationService> levelStructureNavigationServices)
        {
            this.messenger = messenger;
            this.levelStructureNavigationServices = levelStructureNavigationServices;
            // Starts empty and is filled by Load, so SetTournamentType and everything that uses
            // GameParametersViewModel must not run before Load.
            gameParametersViewModels = new Dictionary<TournamentType, BaseGameParametersViewModel>();
            // Passes SendBreaksChangedMessage as a callback, so edits inside the by-level break
            // view model rebroadcast the whole break state, as the local break properties do.
            BreakByLevelViewModel = new BreakByLevelViewModel(messenger, SendBreaksChangedMessage);
            BreakByTimeViewModel = new BreakByTimeViewModel(messenger);
            BreakByLevelCommand = new DelegateCommand(OnBreakByLevel);
            PlayersChangedCommand = new DelegateCommand(OnPlayersChanged);
            SeatsChangedCommand = new DelegateCommand(OnSeatsChanged);
            OpenBlindPositionDocLinkCommand = new DelegateCommand(OpenBlindPositionDocLink);
            // Each handler stores another section's option state in a field and revalidates the
            // affected properties. Later validation depends on these cached values rather than on
            // querying those sections.
            messenger.Register<WalletChangedMessage>(this, OnWalletChanged);
            messenger.Register<RebuyLevelsCheckedMessage>(this, OnRebuyLevelsChecked);
            messenger.Register<LateRegistrationTypeChangedMessage>(this, OnLateRegistrationChangedMessage);
            messenger.Register<ReEntryCheckedMessage>(this, OnReEntryCheckedMessage);
            messenger.Register<MultiEntryCheckedMessage>(this, OnMultiEntryCheckedMessage);
            messenger.Register<LateRegistrationCheckedMessage>(this, OnLateRegistrationCheckedMessage);
            messenger.Register<MultiEntryEntriesChangedMessage>(this, OnMultiEntryEntriesChangedMessage);
            messenger.Register<AddonCheckedMessage>(this, OnAddonChecked);
            GameSelectionSingleSelectViewModel = new GameTypeSingleSelectViewModel();
            // Every selection change in the game picker goes through OnGameSelected, which
            // reconfigures tournament type, seats and dependent sections.
            GameSelectionSingleSelectViewModel.SelectedItemChanged += OnGameSelected;
            TeenPattiSettingMaximum = new TeenPattiSettingMaximumViewModel();
        }

        public BaseGameParametersViewModel GameParametersViewModel
        {
            get
            {
                return gameParametersViewModel;
            }
            set
            {
                SetPropertyValue(ref gameParametersViewModel, value, "GameParametersViewModel");
            }
        }

        public bool BlindPositionEnabled
        {
            get
            {
                return blindPositionEnabled;
            }
            set
            {
                // Disabling the blind position choice also forces the position back to small/big
                // blind, so a hidden button-blind value cannot be saved.
                if (SetPropertyValue(ref blindPositionEnabled, value, "BlindPositionEnabled"))
                {
                    OnBlindPositionEnabledChanged();
                }
            }
        }

        public ObservableCollection<GuidItemViewModel> BlindPositionList
        {
            get
            {
                return blindPositionList;
            }
            set
            {
                SetPropertyValue(ref blindPositionList, value, "BlindPositionList");
            }
        }

        public BLBaseGUID BlindPosition
        {
            get
            {
                return blindPosition;
            }
            set
            {
                // A changed position is pushed to the current levels-structure selector as a
                // button-blind flag. This dereferences GameParametersViewModel, so it needs Load
                // to have run first.
                if (SetPropertyValue(ref blindPosition, value, "BlindPosition"))
                {
                    OnBlindPositionChanged();
                }
            }
        }

        public BreakByLevelViewModel BreakByLevelViewModel { get; }

        public BreakByTimeViewModel BreakByTimeViewModel { get; }

        public ICommand BreakByLevelCommand { get; }

        public ICommand PlayersChangedCommand { get; }

        public ICommand SeatsChangedCommand { get; }

        public ICommand OpenBlindPositionDocLinkCommand { get; }

        public Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.PauseOnFinalTable.PauseOnFinalTableViewModel PauseOnFinalTableViewModel { get; set; }

        public TimeLimitedViewModel TimeLimitedViewModel { get; set; }

        public AnonymousViewModel AnonymousViewModel { get; set; }

        public ShootoutViewModel ShootoutViewModel { get; set; }

        public TeenPattiSettingMaximumViewModel TeenPattiSettingMaximum { get; set; }

        public TimeSpan LevelLength
        {
            get
            {
                return levelLength;
            }
            set
            {
                // A new level length changes the break checks and what other sections receive, so
                // it triggers both a revalidation and a broadcast.
                if (SetPropertyValue(ref levelLength, value, "LevelLength"))
                {
                    OnLevelLengthChanged();
                }
            }
        }

        public bool BreaksChecked
        {
            get
            {
                return breaksChecked;
            }
            set
            {
                // Each change rebroadcasts the full break state, so listeners always see the
                // current checked, by-level and length values together.
                if (SetPropertyValue(ref breaksChecked, value, "BreaksChecked"))
                {
                    SendBreaksChangedMessage();
                }
            }
        }

        public bool BreakByLevel
        {
            get
            {
                return breakByLevel;
            }
            set
            {
                if (SetPropertyValue(ref breakByLevel, value, "BreakByLevel"))
                {
                    SendBreaksChangedMessage();
                }
            }
        }

        public bool GamesIsReadOnly
        {
            get
            {
                return gamesIsReadOnly;
            }
            set
            {
                SetPropertyValue(ref gamesIsReadOnly, value, "GamesIsReadOnly");
            }
        }

        public ObservableCollection<int> Seats
        {
            get
            {
                return seats;
            }
            set
            {
                SetPropertyValue(ref seats, value, "Seats");
            }
        }

        /// <summary>
        /// Besides the Required check, ValidateProperty also checks that the value lies in the
        /// selected game's seat range.
        /// </summary>
        [Required(ErrorMessageResourceName = "VALUE_CANT_BE_EMPTY", ErrorMessageResourceType = typeof(Resources))]
        public int SelectedSeats
        {
            get
            {
                return selectedSeats;
            }
            set
            {
                SetPropertyValue(ref selectedSeats, value, "SelectedSeats");
            }
        }

        public int MinPlayers
        {
            get
            {
                return minPlayers;
            }
            set
            {
                SetPropertyValue(ref minPlayers, value, "MinPlayers");
            }
        }

        public string MinPlayersTooltip
        {
            get
            {
                return minPlayersTooltip;
            }
            set
            {
                SetPropertyValue(ref minPlayersTooltip, value, "MinPlayersTooltip");
            }
        }

        public string PlayersCaption
        {
            get
            {
                return playersCaption;
            }
            set
            {
                SetPropertyValue(ref playersCaption, value, "PlayersCaption");
            }
        }

        public int MaxPlayers
        {
            get
            {
                return maxPlayers;
            }
            set
            {
                SetPropertyValue(ref maxPlayers, value, "MaxPlayers");
            }
        }

        public bool MaxPlayersVisible
        {
            get
            {
                return maxPlayersVisible;
            }
            set
            {
                SetPropertyValue(ref maxPlayersVisible, value, "MaxPlayersVisible");
            }
        }

        public string MaxPlayersTooltip
        {
            get
            {
                return maxPlayersTooltip;
            }
            set
            {
                SetPropertyValue(ref maxPlayersTooltip, value, "MaxPlayersTooltip");
            }
        }

        public GameTypeSingleSelectViewModel GameSelectionSingleSelectViewModel { get; }

        /// <summary>
        /// Proxies the game picker's selected key, so assigning it is how Init selects the stored
        /// game. The value is also the key into bean.Games.
        /// </summary>
        private string GameName
        {
            get
            {
                return GameSelectionSingleSelectViewModel.SelectedKey;
            }
            set
            {
                GameSelectionSingleSelectViewModel.SelectedKey = value;
            }
        }

        public BoostViewModel BoostViewModel { get; set; }

        public Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Flipout.FlipoutViewModel FlipoutViewModel { get; set; }

        public AllInOrFoldViewModel AllInOrFoldViewModel { get; set; }

        /// <summary>
        /// Assigned from outside. OnGameSelected calls into it on every game selection, so it must
        /// be set before any game is chosen.
        /// </summary>
        public BombPotAdditionalViewModel BombPotAdditionalViewModel { get; set; }

        public KickInactivePlayersViewModel KickInactivePlayersViewModel { get; set; }

        public bool TeenPattiSettingMaximumVisibility
        {
            get
            {
                return teenPattiSettingMaximumVisibility;
            }
            set
            {
                SetPropertyValue(ref teenPattiSettingMaximumVisibility, value, "TeenPattiSettingMaximumVisibility");
            }
        }

        public TournamentType TournamentType
        {
            get
            {
                return tournamentType;
            }
            set
            {
                SetPropertyValue(ref tournamentType, value, "TournamentType");
            }
        }

        /// <summary>
        /// Catalogue of break schedule types from the bean, compared against the stored schedule
        /// type in Init and used in Save.
        /// </summary>
        private BLTournamentBreakType TournamentBreakType
        {
            get
            {
                return bean.TournamentBreakTypes;
            }
        }

        /// <summary>
        /// Catalogue of late registration types from the bean. Only FirstBreak is checked, in the
        /// BreaksChecked rule.
        /// </summary>
        private BLLateRegistrationType LateRegistrationTypes
        {
            get
            {
                return bean.LateRegistrationType;
            }
        }

        private void OnLevelLengthChanged()
        {
            // Revalidates "BreaksChecked" because its soft warning embeds LevelLength. It then
            // rebroadcasts, because the message carries the length in minutes.
            Validate("BreaksChecked");
            SendBreaksChangedMessage();
        }

        private void SetGames(GamesSingleSelector selector)
        {
            GameSelectionSingleSelectViewModel.SetGames(selector);
        }

        private void OnBlindPositionEnabledChanged()
        {
            // When the chosen game does not support a blind position choice, the position falls
            // back to small/big.
            if (!BlindPositionEnabled)
            {
                BlindPosition = bean.BlindPositionTypes.SmallBig;
            }
        }

        private void OnBlindPositionChanged()
        {
            // Button-blind is true only when the current position equals the bean's Button type.
            // Any other value, including small/big, clears the flag.
            bool isButtonBlind = bean.BlindPositionTypes.Button.Equals(BlindPosition);
            GameParametersViewModel.PokerLevelsStructureSingleSelectionViewModel.SetButtonBlind(isButtonBlind);
        }

        /// <summary>
        /// Reconfigures the form for the chosen game. Example: a no-limit poker game in the hold'em
        /// category sets the Poker type, takes boost from the game and broadcasts
        /// OptionEnabledMessage(true). A Chinese poker game sets the Chinese type with boost false
        /// and the option disabled. Any other game meta type throws.
        /// </summary>
        private void OnGameSelected(string gameName)
        {
            // Uses GameName, the picker's current key, while the rest of the method uses the
            // gameName argument. These normally agree, because the argument comes from the
            // picker's change event or from Init passing GameName.
            BlindPositionEnabled = bean.BlindPositionGameNames.Contains(GameName);
            BLBaseGame game = bean.Games[gameName];
            GameMetaType gameMetaType = game.GameMetaType;
            TeenPattiSettingMaximumVisibility = game.GameType.Equals(bean.ClubGameTypes.TeenPatti);
            bool isNoLimit = false;
            // True when the game type belongs to the hold'em category. Combined with no-limit, it
            // enables an option elsewhere; on its own, it tells the bomb pot section whether
            // hold'em is in play.
            bool fiveCards = new HoldemGamesCategory(bean.ClubGameTypes).Contains(game.GameType);
            bool boost;
            switch (gameMetaType)
            {
                case GameMetaType.Poker:
                    BLPokerGame pokerGame = (BLPokerGame)game;
                    isNoLimit = pokerGame.PokerGameType.Equals(bean.PokerGameTypes.NoLimit);
                    boost = pokerGame.Boost;
                    // Switching the type also swaps GameParametersViewModel, so every later
                    // GameParametersViewModel call in this method works on the new type's view
                    // model.
                    SetTournamentType(TournamentType.Poker);
                    break;
                case GameMetaType.ChinesePoker:
                    boost = false;
                    SetTournamentType(TournamentType.Chinese);
                    break;
                default:
                    throw new TorsatraException($"Unsupported game meta type: {gameMetaType}");
            }

            // Clears any server-side error left on the levels-structure picker, since it may
            // belong to the previous game.
            GameParametersViewModel.PokerLevelsStructureSingleSelectionViewModel.ClearServerError();
            UpdateSeats();
            messenger.Send(new PokeGameChangedMessage(TournamentType, boost));
            messenger.Send(new OptionEnabledMessage(fiveCards && isNoLimit));
            // Lets the bean's owner react to the possibly new type. Level structures are then
            // requested only if this type's parameters view model has not loaded them yet.
            bean.TournamentTypeChanged?.Invoke(TournamentType);
            if (!GameParametersViewModel.LevelsStructureLoaded)
            {
                // The loaded structures come back through bean.OnLoadLevelStructures, which Load
                // points at SetLevelsStructures in the create, clone and satellite-edit modes.
                bean.LoadLevelStructures?.Invoke(TournamentType);
            }

            BombPotAdditionalViewModel.HasHoldemGameType(fiveCards);
        }

        /// <summary>
        /// Rebuilds the seat choices for the current game. Example: MinSeats 2 and MaxSeats 9 give
        /// a count of 9 - 2 + 1 = 8, so the list is 2 through 9.
        /// </summary>
        private void UpdateSeats()
        {
            BLBaseClubGame game = bean.Games[GameName];
            IEnumerable<int> seats = Enumerable.Range(game.MinSeats, game.MaxSeats - game.MinSeats + 1);
            Seats = new ObservableCollection<int>(seats);
            // The previously selected seat count may fall outside the new game's range, so it is
            // revalidated straight away.
            Validate("SelectedSeats");
        }

        private void SendBreaksChangedMessage()
        {
            BreakByLevelViewModel breakByLevelViewModel = BreakByLevelViewModel;
            // Sends one message carrying both the local flags and the by-level sub view model's
            // values. LevelLength is sent as total minutes, so 8 minutes becomes 8.0.
            messenger.Send(new BreaksChangedMessage(BreaksChecked, BreakByLevel, LevelLength.TotalMinutes, breakByLevelViewModel.BreakLength, breakByLevelViewModel.SelectedBreakLengthPeriodType, breakByLevelViewModel.LevelsBefore));
        }

        private void OnBreakByLevel()
        {
            // Toggles between by-level and by-time schedules. The property setter rebroadcasts,
            // and the explicit revalidation covers the rebuy "before 1st break" rule.
            BreakByLevel = !BreakByLevel;
            Validate("BreaksChecked");
        }

        private void OnPlayersChanged()
        {
            // Zero means the value has not been entered or initialised yet, so validation is
            // skipped rather than reporting errors on a half-filled form.
            if (MinPlayers == 0 || SelectedSeats == 0)
            {
                return;
            }

            Validate("MaxPlayers");
        }

        private void OnSeatsChanged()
        {
            if (MinPlayers == 0 || SelectedSeats == 0)
            {
                return;
            }

            // Other sections are told the new seat count first. MinPlayers is then revalidated,
            // because the Sit-and-Go and multi-entry minimums both depend on SelectedSeats.
            messenger.Send(new SeatsChangedMessage(SelectedSeats));
            Validate("MinPlayers");
        }

        private void ShowMaxPlayers(bool visible)
        {
            if (visible)
            {
                MaxPlayersVisible = true;
            }
            else
            {
                // Hiding the field also zeroes the value, so Save stores 0 for a hidden maximum.
                MaxPlayersVisible = false;
                MaxPlayers = 0;
            }

            // Both are revalidated because MinPlayers is compared with the seat count only while
            // the maximum is hidden, and MaxPlayers is validated only while it is shown.
            Validate("MinPlayers");
            Validate("MaxPlayers");
        }

        private void OnWalletChanged(WalletChangedMessage message)
        {
            // Forwards the wallet change with the current game to the bean's owner. That owner can
            // in turn call SetGames through bean.OnWalletChanged to refresh the game list.
            bean.WalletChanged?.Invoke(message.PocketWallet, GameName);
        }

        private void OnRebuyLevelsChecked(RebuyLevelsCheckedMessage message)
        {
            // With rebuys on, the level mode and count are cached. With rebuys off, both become
            // null so the break rules treat rebuys as absent.
            if (message.OptionChecked)
            {
                rebuyLevelsChecked = message.LevelsChecked;
                rebuyLevels = message.RebuyLevels;
            }
            else
            {
                rebuyLevelsChecked = null;
                rebuyLevels = null;
            }

            // Both break properties are revalidated because the rebuy mode feeds the BreaksChecked
            // rules.
            Validate("BreaksChecked");
            Validate("BreakByLevel");
        }

        private void OnLateRegistrationChangedMessage(LateRegistrationTypeChangedMessage message)
        {
            // Only the type matters for validation, and null marks late registration as off.
            lateRegistrationType = message.OptionChecked ? message.LateRegistrationType : null;
            Validate("BreaksChecked");
        }

        private void OnReEntryCheckedMessage(ReEntryCheckedMessage message)
        {
            entriesChecked = message.OptionChecked;
            // The caption and tooltips switch between "Entries" and "Players" when either entries
            // option changes.
            UpdatePlayers();
            UpdateMaxPlayersTooltip();
        }

        private void OnMultiEntryCheckedMessage(MultiEntryCheckedMessage message)
        {
            entriesChecked = message.OptionChecked;
            UpdatePlayers();
            UpdateMaxPlayersTooltip();
        }

        private void OnLateRegistrationCheckedMessage(LateRegistrationCheckedMessage message)
        {
            lateRegistrationChecked = message.OptionChecked;
            // In Sit-and-Go the maximum players field exists only while late registration is on;
            // regular tournaments always show it.
            if (TourneyType.Equals(TourneyTypes.SitAndGo))
            {
                ShowMaxPlayers(message.OptionChecked);
            }

            UpdateMaxPlayersTooltip();
        }

        private void OnMultiEntryEntriesChangedMessage(MultiEntryEntriesChangedMessage message)
        {
            // Revalidates MinPlayers because the multi-entry minimum is SelectedSeats times this
            // count.
            multiEntriesCount = message.OptionChecked ? message.EntryCount : (int?)null;
            Validate("MinPlayers");
        }

        private void OnAddonChecked(AddonCheckedMessage message)
        {
            // Only the addon state matters for the soft warning in the BreaksChecked rules.
            addonChecked = message.OptionChecked;
            Validate("BreaksChecked");
        }

        private void SetTournamentType(TournamentType tournamentType)
        {
            TournamentType = tournamentType;
            // Uses the dictionary indexer, so a type that Load did not build throws instead of
            // leaving the old view model in place.
            GameParametersViewModel = gameParametersViewModels[tournamentType];
        }

        /// <summary>
        /// Builds the parameters view model for one tournament type, sharing that type's navigation
        /// service with a new levels-structure selector. Types without a service, or without a case
        /// below, throw.
        /// </summary>
        private BaseGameParametersViewModel CreateGameParametersViewModel(TournamentType tournamentType)
        {
            if (!levelStructureNavigationServices.ContainsKey(tournamentType))
            {
                throw new TorsatraException("Unsupported tournamentType: " + tournamentType);
            }

            PokerLevelsStructureNavigationService service = levelStructureNavigationServices[tournamentType];
            switch (tournamentType)
            {
                case TournamentType.Poker:
                    return new PokerGameParametersViewModel(new PokerLevelsStructureSingleSelectionViewModel(service), new GameSpeedPokerViewModel());
                case TournamentType.Chinese:
                    return new ChinesePokerGameParametersViewModel(new PokerLevelsStructureSingleSelectionViewModel(service), new GameSpeedChineseViewModel());
                default:
                    throw new TorsatraException("Unsupported view model for tournamentType: " + tournamentType);
            }
        }

        /// <summary>
        /// Must run once before SetDefault or Init, because the Add calls below would throw on a
        /// second run with the same types.
        /// </summary>
        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            BlindPositionList = ComboUtils.GetGuidItemViewModels(bean.BlindPositionNames);
            // Subscribes so that wallet changes reported by the bean refresh the game picker's
            // list.
            bean.OnWalletChanged += SetGames;
            TournamentType tournamentType = bean.TournamentType;
            // Creating, cloning and editing a satellite allow any game, so a view model is built
            // for every available type. A plain edit fixes the type and builds only the current
            // one.
            if (bean.OperationType == OperationType.Create || bean.OperationType == OperationType.Clone || (bean.OperationType == OperationType.Edit && bean.IsSatellite))
            {
                // Routes level structures loaded later by the bean into the current parameters
                // view model; see SetLevelsStructures.
                bean.OnLoadLevelStructures = SetLevelsStructures;
                foreach (TournamentType availableTournamentType in bean.AvailableTournamentTypes)
                {
                    gameParametersViewModels.Add(availableTournamentType, CreateGameParametersViewModel(availableTournamentType));
                }
            }
            else
            {
                gameParametersViewModels.Add(tournamentType, CreateGameParametersViewModel(tournamentType));
            }

            // Every built view model is loaded up front, so switching types later finds it ready.
            foreach (BaseGameParametersViewModel viewModel in gameParametersViewModels.Values)
            {
                viewModel.Load(bean);
            }

            SetTournamentType(bean.TournamentType);
            // Regular tournaments always show the maximum players field. Sit-and-Go starts with it
            // hidden until late registration is checked, and any other tourney type is rejected.
            if (TourneyType.Equals(Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.TourneyTypes.Regular))
            {
                MaxPlayersVisible = true;
                UpdatePlayers();
            }
            else if (TourneyType.Equals(Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.TourneyTypes.SitAndGo))
            {
                MaxPlayersVisible = false;
                UpdatePlayers();
            }
            else
            {
                throw new TorsatraException("Unsupported tourney type: " + TourneyType);
            }

            BreakByLevelViewModel.Load(bean);
            BreakByTimeViewModel.Load(bean);
            // The Teen Patti section receives only the documentation base address, not the bean.
            TeenPattiSettingMaximum.Load(bean.WebDocPageUrl);
        }

        /// <summary>
        /// Sets the caption to "Entries" or "Players" and formats the minimum tooltip from the
        /// tourney-type resource with that caption. Any tourney type other than Sit-and-Go or
        /// Regular throws.
        /// </summary>
        private void UpdatePlayers()
        {
            PlayersCaption = entriesChecked ? "Entries" : "Players";

            if (TourneyType.Equals(TourneyTypes.SitAndGo))
            {
                MinPlayersTooltip = string.Format(Resources.MIN_PLAYERS_TOOLTIP_SIT_N_GO, PlayersCaption);
            }
            else if (TourneyType.Equals(TourneyTypes.Regular))
            {
                MinPlayersTooltip = string.Format(Resources.MIN_PLAYERS_TOOLTIP_TOURNAMENT, PlayersCaption);
            }
            else
            {
                throw new TorsatraException("Unsupported tourney type:" + TourneyType);
            }
        }

        private void UpdateMaxPlayersTooltip()
        {
            // Without late registration there is no maximum tooltip. With it, the caption is
            // inserted in lower case, for example "entries".
            if (lateRegistrationChecked)
            {
                string playersLowerCaption = PlayersCaption.ToLower();
                if (TourneyType.Equals(TourneyTypes.SitAndGo))
                {
                    MaxPlayersTooltip = string.Format(Resources.MAX_PLAYERS_TOOLTIP_SIT_N_GO, playersLowerCaption);
                }
                else if (TourneyType.Equals(TourneyTypes.Regular))
                {
                    MaxPlayersTooltip = string.Format(Resources.MAX_PLAYERS_TOOLTIP_TOURNAMENT, playersLowerCaption);
                }
                else
                {
                    throw new TorsatraException("Unsupported tourney type:" + TourneyType);
                }
            }
            else
            {
                MaxPlayersTooltip = null;
            }
        }

        /// <summary>
        /// Callback for loaded level structures. It applies them to the parameters view model of
        /// the current type and then resets that view model's defaults.
        /// </summary>
        public void SetLevelsStructures(DictionaryServiceResult<PokerLevelsStructureDictionaryItem> levelsStructures)
        {
            GameParametersViewModel.SetLevelsStructures(levelsStructures);
            GameParametersViewModel.SetDefault();
        }

        /// <summary>
        /// Defaults: small/big blinds, breaks on and by level, 8-minute levels, 2 seats and at
        /// least 2 players. The maximum is 0 for Sit-and-Go, where the field is hidden, and 100 for
        /// Regular.
        /// </summary>
        public override void SetDefault()
        {
            BlindPosition = bean.BlindPositionTypes.SmallBig;
            if (TourneyType.Equals(TourneyTypes.SitAndGo))
            {
                MaxPlayers = 0;
            }
            else if (TourneyType.Equals(TourneyTypes.Regular))
            {
                MaxPlayers = 100;
            }

            // The break sub view models are defaulted before the flags are set, so the broadcasts
            // from the flag setters carry the default break values.
            BreakByLevelViewModel.SetDefault();
            BreakByTimeViewModel.SetDefault();
            BreakByLevel = true;
            BreaksChecked = true;
            if (TourneyType.Equals(TourneyTypes.SitAndGo) || TourneyType.Equals(TourneyTypes.Regular))
            {
                MinPlayers = 2;
                GameParametersViewModel.SetDefault();
                LevelLength = TimeSpan.FromMinutes(8.0);
            }
            else
            {
                // Any other tourney type throws, matching the checks in Load.
                throw new TorsatraException("Unsupported tourney type: " + TourneyType);
            }

            SelectedSeats = 2;
            TeenPattiSettingMaximum.SetDefault();
        }

        public override void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            base.SetTournamentSetting(tournamentSetting);
            // The current parameters view model also receives the setting so that its own Save can
            // write to it.
            GameParametersViewModel.SetTournamentSettings(tournamentSetting);
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            // The game choice is locked when editing an already stored setting, which is one that
            // has a Guid, or when the whole form is read-only.
            GamesIsReadOnly = (bean.OperationType == OperationType.Edit && tournamentSetting.Guid != null) || IsReadOnly;
            GameParametersViewModel.Init(tournamentSetting);
            GameName = tournamentSetting.GameName;
            SelectedSeats = tournamentSetting.Seats;
            MinPlayers = tournamentSetting.MinPlayers;
            MaxPlayers = tournamentSetting.MaxPlayers;
            LevelLength = tournamentSetting.LevelLength;
            BLBaseGUID breakType = tournamentSetting.BreakScheduleType;
            // The stored schedule type maps back to the flags, and only the matching sub view
            // model loads its values. Null or None means no breaks, and an unknown type throws.
            if (breakType != null)
            {
                if (breakType.Equals(TournamentBreakType.ByLevel))
                {
                    BreaksChecked = true;
                    BreakByLevel = true;
                    BreakByLevelViewModel.SetTournamentSetting(tournamentSetting);
                }
                else if (breakType.Equals(TournamentBreakType.ByTime))
                {
                    BreaksChecked = true;
                    BreakByLevel = false;
                    BreakByTimeViewModel.SetTournamentSetting(tournamentSetting);
                }
                else if (breakType.Equals(TournamentBreakType.None))
                {
                    BreaksChecked = false;
                }
                else
                {
                    throw new TorsatraException("Unsupported tournament break type: " + breakType);
                }
            }
            else
            {
                BreaksChecked = false;
            }

            BlindPosition = tournamentSetting.BlindPosition;
            ((BaseViewModel)TeenPattiSettingMaximum).IsReadOnly = IsReadOnly;
            TeenPattiSettingMaximum.SetSettings(tournamentSetting.TeenPattiGameParams);
            // Called explicitly so the tournament type, seat range, blind position availability
            // and broadcasts all follow the stored game.
            OnGameSelected(GameName);
        }

        public override void Save()
        {
            tournamentSetting.GameName = GameName;
            tournamentSetting.Seats = SelectedSeats;
            tournamentSetting.MinPlayers = MinPlayers;
            tournamentSetting.MaxPlayers = MaxPlayers;
            tournamentSetting.LevelLength = LevelLength;

            // Break length and levels-before-break are cleared first, so the values of a
            // previously active schedule are not left in place when breaks are off or a different
            // schedule writes only some fields.
            tournamentSetting.BreakLength = TimeSpan.Zero;
            tournamentSetting.LevelsBeforeBreak = 0;

            // Only the active schedule's sub view model saves. With breaks off, the schedule type
            // is set to None.
            if (BreaksChecked)
            {
                if (BreakByLevel)
                {
                    BreakByLevelViewModel.Save(tournamentSetting);
                }
                else
                {
                    BreakByTimeViewModel.Save(tournamentSetting);
                }
            }
            else
            {
                tournamentSetting.BreakScheduleType = TournamentBreakType.None;
            }

            tournamentSetting.BlindPosition = BlindPosition;
            GameParametersViewModel.Save();
            // The Teen Patti parameters are always written, whatever game is selected.
            tournamentSetting.TeenPattiGameParams = TeenPattiSettingMaximum.GetSettings();
        }

        /// <summary>
        /// Yields errors for one property name at a time. The message handlers call Validate for
        /// the property whose rule depends on the cached values they just changed.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Checks the seat count against the selected game's range. Example: with seats 2 to 9,
            // a value of 10 yields an error naming 2, 9 and the game caption. The check is skipped
            // while no game is selected.
            if (propertyName == "SelectedSeats" && GameName != null)
            {
                BLBaseClubGame game = bean.Games[GameName];
                int minSeats = game.MinSeats;
                int maxSeats = game.MaxSeats;
                if (SelectedSeats < minSeats || SelectedSeats > maxSeats)
                {
                    yield return new ValidationError(string.Format(Resources.SEATS_COUNT_CONSTRAINTS_FOR_GAME, minSeats, maxSeats, game.Caption));
                }
            }

            if (propertyName == "MinPlayers")
            {
                string minPlayersError = ValidateMinPlayers();
                if (minPlayersError != null)
                {
                    yield return new ValidationError(minPlayersError);
                }
            }

            // Maximum players are only checked while the field is visible; a hidden maximum is 0
            // and is not validated.
            if (propertyName == "MaxPlayers" && MaxPlayersVisible)
            {
                string maxPlayersError = ValidateMaxPlayers();
                if (maxPlayersError != null)
                {
                    yield return new ValidationError(maxPlayersError);
                }
            }

            // Accepts level lengths from 1 second up to, but not including, 10000 minutes.
            if (propertyName == "LevelLength" && (LevelLength < TimeSpan.FromSeconds(1.0) || LevelLength >= TimeSpan.FromMinutes(10000.0)))
            {
                yield return new ValidationError(Resources.LEVEL_LENGTH_CANT_BE_NULL);
            }

            if (propertyName == "BreaksChecked")
            {
                // With breaks on, the only conflict is a by-time schedule while rebuys are limited
                // to before the first break, which needs a level-based break.
                if (BreaksChecked)
                {
                    if (!BreakByLevel && rebuyLevelsChecked.HasValue && !rebuyLevelsChecked.Value)
                    {
                        yield return new ValidationError(REBUYS_ALLOWED_BEFORE_FIRST_BREAK_ERROR);
                    }
                }
                else
                {
                    // With breaks off and rebuys limited by levels with a count, only a soft
                    // warning is raised, and only when an addon is on. With breaks off and any
                    // other rebuy mode, including levels without a count, a hard error is raised.
                    if (rebuyLevelsChecked.HasValue)
                    {
                        if (rebuyLevelsChecked.Value && rebuyLevels.HasValue)
                        {
                            if (addonChecked)
                            {
                                yield return new ValidationError(ErrorType.Soft, $"There still will be single {LevelLength} min break after {rebuyLevels} level due to rebuy settings");
                            }
                        }
                        else
                        {
                            yield return new ValidationError(REBUYS_ALLOWED_BEFORE_FIRST_BREAK_ERROR);
                        }
                    }

                    // Independently of rebuys, late registration "until 1st break" cannot work
                    // without any break.
                    if (lateRegistrationType != null && lateRegistrationType.Equals(LateRegistrationTypes.FirstBreak))
                    {
                        yield return new ValidationError("Late registration 'until 1st break' requires a 'Break' to be set");
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first failing message or null. Sit-and-Go needs at least 2, and at least the
        /// seat count while the maximum is hidden. Regular needs at least 2. Multi-entry then
        /// requires seats times entries: for example, 6 seats and 3 entries give 18, so 12 fails.
        /// </summary>
        private string ValidateMinPlayers()
        {
            if (TourneyType.Equals(TourneyTypes.SitAndGo))
            {
                if (MinPlayers < 2)
                {
                    return entriesChecked ? Resources.ENTRIES_CANT_BE_NULL : Resources.PLAYERS_CANT_BE_NULL;
                }

                if (!MaxPlayersVisible && MinPlayers < SelectedSeats)
                {
                    return entriesChecked ? Resources.ENTRIES_CAN_BE_LESS_THAN_SEATS : Resources.PLAYERS_CAN_BE_LESS_THAN_SEATS;
                }
            }
            else if (TourneyType.Equals(TourneyTypes.Regular) && MinPlayers < 2)
            {
                return entriesChecked ? Resources.MIN_ENTRIES_CANT_BE_NULL : Resources.MIN_PLAYERS_CANT_BE_NULL;
            }

            if (multiEntriesCount.HasValue)
            {
                // Computed only when multi-entry is on. A tourney type that is neither Sit-and-Go
                // nor Regular produces no error here.
                int minPlayersConstraint = SelectedSeats * multiEntriesCount.Value;
                if (MinPlayers < minPlayersConstraint)
                {
                    if (TourneyType.Equals(TourneyTypes.SitAndGo))
                    {
                        return string.Format(Resources.MULTY_ENTRY_STT_N_GO_PLAYERS_ERROR, minPlayersConstraint);
                    }

                    if (TourneyType.Equals(TourneyTypes.Regular))
                    {
                        return string.Format(Resources.MULTY_ENTRY_TOURNAMENT_PLAYERS_ERROR, minPlayersConstraint);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Checks in a fixed order and reports only the first failure. Example: with 9 seats, a
        /// minimum of 20 and a maximum of 6, the seats check fails before the minimum comparison is
        /// reached. A zero maximum fails first.
        /// </summary>
        private string ValidateMaxPlayers()
        {
            if (TourneyType.Equals(TourneyTypes.SitAndGo) || TourneyType.Equals(TourneyTypes.Regular))
            {
                if (MaxPlayers == 0)
                {
                    return entriesChecked ? Resources.MAX_ENTRIES_CANT_BE_NULL : Resources.MAX_PLAYERS_CANT_BE_NULL;
                }

                if (SelectedSeats > MaxPlayers)
                {
                    return entriesChecked ? Resources.MAX_ENTRIES_CAN_BE_LESS_THAN_SEATS : Resources.MAX_PLAYERS_CAN_BE_LESS_THAN_SEATS;
                }

                if (MaxPlayers < MinPlayers)
                {
                    return entriesChecked ? Resources.MAX_ENTRIES_CANT_BE_LESS_THAN_ENTRIES : Resources.MAX_PLAYERS_CANT_BE_LESS_MIN_PLAYERS;
                }
            }
            return null;
        }

        private void OpenBlindPositionDocLink()
        {
            // Opens the button-blind documentation page, resolved against the bean's documentation
            // base address.
            WebDocPages.DOCS_URL_POKER_TABLES_BUTTON_BLIND_START.Open(bean.WebDocPageUrl);
        }
    }
}
