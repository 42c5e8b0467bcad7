/*
 * View model for the game section of a poker table-group settings form: it holds the chosen game,
 * currency wallet, rake structure, seat count, cap and max entries, and hands game-specific
 * parameters to a child view model picked by GameMetaType. The currency and game selectors are
 * linked. A wallet change asks the game service for a game name that fits the new wallet and
 * rebuilds the game list. A game change sets GameMetaType, swaps the child, broadcasts
 * option-enable messages through the messenger and recomputes the allowed seat range. Run-it-twice
 * messages narrow that range again. InitGameParameters or InitSelectedGameParameters must run
 * before any member that reads PokerTableGroupGameParametersViewModel, because only they assign
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Ante;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInOrFold;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BombPot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Cap;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Flipout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Restraddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.RunItTwice;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Straddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    internal class GameViewModel : BasePokerTableGroupViewModel
    {
        /// <summary>
        /// Lower bound of every seat list built by UpdateSeats, and the seat count SetDefault
        /// selects.
        /// </summary>
        private const int MIN_SEATS = 2;

        /// <summary>
        /// Seat caps that replace the game's own MaxSeats while run it twice is on. Each Omaha
        /// variant has its own cap; any other game type keeps MaxSeats.
        /// </summary>
        private const int MAX_TWICE_OMAHA_SEATS = 9;
        private const int MAX_TWICE_OMAHA5_SEATS = 7;
        private const int MAX_TWICE_OMAHA6_SEATS = 6;
        private const int MAX_TWICE_OMAHA7_SEATS = 5;
        private const int MAX_TWICE_OMAHA6PLUS_SEATS = 5;

        /// <summary>
        /// Seat caps used instead while run it three times is on; fewer seats than the run-it-twice
        /// caps for each variant.
        /// </summary>
        private const int MAX_3_TIMES_OMAHA_SEATS = 7;
        private const int MAX_3_TIMES_OMAHA5_SEATS = 5;
        private const int MAX_3_TIMES_OMAHA6_SEATS = 4;
        private const int MAX_3_TIMES_OMAHA7_SEATS = 4;
        private const int MAX_3_TIMES_OMAHA6PLUS_SEATS = 3;

        /// <summary>
        /// Only a three-times cap exists for Texas6Plus, so with run it twice that game keeps its
        /// MaxSeats.
        /// </summary>
        private const int MAX_3_TIMES_TEXAS6PLUS_SEATS = 6;

        private readonly IMessenger messenger;
        private readonly ServerFormatProvider provider;
        private readonly TableGroupFeatureManagerService featureManagerService;
        private readonly PokerGameCategoriesService gameCategoriesService;
        private readonly GameService service;
        private readonly BlindPositionGameService blindPositionService;
        /// <summary>
        /// One child view model per meta type, filled by the Init methods. The Dictionary indexer
        /// in SetGameParametersByGameMetaType throws KeyNotFoundException for a meta type never
        /// added.
        /// </summary>
        private readonly Dictionary<GameMetaType, PokerTableGroupGameParametersViewModel> gameParametersViewModels;

        private int maxEntries;
        private int selectedSeats;
        private ObservableCollection<int> seats;
        /// <summary>
        /// These two flags are set together in UpdateOnRunItTwiceChanged, so at most one is true
        /// and both are false while the option is unchecked.
        /// </summary>
        private bool isRunItTwice;
        private bool isRunItThreeTimes;
        private bool isEditMode;
        private IMoneyFormat moneyFormat;
        private PokerTableGroupGameParametersViewModel pokerTableGroupGameParametersViewModel;
        private GameMetaType gameMetaType;
        private bool isBoostMode;

        /// <summary>
        /// The additional-option view models passed in are stored and later given to the Poker
        /// child in CreateGameParametersViewModel, so this class and that child share the same
        /// instances.
        /// </summary>
        public GameViewModel(IMessenger messenger,
            ServerFormatProvider provider,
            TableGroupFeatureManagerService featureManagerService,
            PokerGameCategoriesService gameCategoriesService,
            RakeStructureSingleSelectionViewModel rakeViewModel,
            GameService service,
            BlindPositionGameService blindPositionService,
            AnteAdditionalViewModel anteViewModel,
            StraddleAdditionalViewModel straddleViewModel,
            RestraddleAdditionalViewModel restraddleViewModel,
            RunItTwiceAdditionalViewModel runItTwiceViewModel,
            CapAdditionalViewModel capViewModel,
            TimeoutsSettingsRepository timeoutsSettingsRepository,
            FlipoutViewModel flipoutViewModel,
            AllInOrFoldViewModel allInOrFoldViewModel,
            BombPotViewModel bombPotViewModel)
        {
            this.service = service;
            this.messenger = messenger;
            this.provider = provider;
            this.featureManagerService = featureManagerService;
            this.gameCategoriesService = gameCategoriesService;
            this.blindPositionService = blindPositionService;
            AnteViewModel = anteViewModel;
            BombPotViewModel = bombPotViewModel;
            StraddleViewModel = straddleViewModel;
            ReStraddleViewModel = restraddleViewModel;
            RunItTwiceViewModel = runItTwiceViewModel;
            CapViewModel = capViewModel;
            FlipoutViewModel = flipoutViewModel;
            AllInOrFoldViewModel = allInOrFoldViewModel;

            gameParametersViewModels = new Dictionary<GameMetaType, PokerTableGroupGameParametersViewModel>();

            GameTypeViewModel = new GameTypeSingleSelectViewModel();
            // Every change of game selection goes through GameChanged, which drives the meta type,
            // the option messages and the seat range.
            GameTypeViewModel.SelectedItemChanged += GameChanged;

            CurrencyViewModel = new CurrencySingleSelectViewModel();
            // Wallet selection changes go through WalletChanged, which can in turn replace the
            // game list.
            CurrencyViewModel.SelectedItemChanged += WalletChanged;

            RakeStructureViewModel = rakeViewModel;

            // Run-it-twice toggles from the option view model arrive here as messages, not as
            // direct calls, and end in a seat range recompute.
            messenger.Register<RunItTwiceOptionEnableChangedMessage>(this, UpdateOnRunItTwiceChanged);
            GameSpeedTooltipViewModel = new GameSpeedTooltipViewModel(timeoutsSettingsRepository, messenger);
        }

        public GameSpeedTooltipViewModel GameSpeedTooltipViewModel { get; }

        public RestraddleAdditionalViewModel ReStraddleViewModel { get; }

        public RunItTwiceAdditionalViewModel RunItTwiceViewModel { get; }

        public AnteAdditionalViewModel AnteViewModel { get; }

        public CapAdditionalViewModel CapViewModel { get; }

        public StraddleAdditionalViewModel StraddleViewModel { get; }

        public GameTypeSingleSelectViewModel GameTypeViewModel { get; }

        public CurrencySingleSelectViewModel CurrencyViewModel { get; }

        public RakeStructureSingleSelectionViewModel RakeStructureViewModel { get; }

        public FlipoutViewModel FlipoutViewModel { get; }

        public AllInOrFoldViewModel AllInOrFoldViewModel { get; }

        public BombPotViewModel BombPotViewModel { get; }

        public int MaxEntries
        {
            get => maxEntries;
            set => SetPropertyValue(ref maxEntries, value);
        }

        public PokerTableGroupGameParametersViewModel PokerTableGroupGameParametersViewModel
        {
            get => pokerTableGroupGameParametersViewModel;
            set => SetPropertyValue(ref pokerTableGroupGameParametersViewModel, value);
        }

        public ObservableCollection<int> Seats
        {
            get => seats;
            set => SetPropertyValue(ref seats, value);
        }

        public int SelectedSeats
        {
            get => selectedSeats;
            set => SetPropertyValue(ref selectedSeats, value);
        }

        public bool IsEditMode
        {
            get => isEditMode;
            set => SetPropertyValue(ref isEditMode, value);
        }

        public IMoneyFormat MoneyFormat
        {
            get => moneyFormat;
            set => SetPropertyValue(ref moneyFormat, value);
        }

        /// <summary>
        /// Looks the current selector key up in the configured games and casts it; the explicit
        /// cast throws InvalidCastException if that entry is not a BLBaseClubGame.
        /// </summary>
        private BLBaseClubGame SelectedGame => (BLBaseClubGame)service.GamesConfig.GamesDictionary[GameTypeViewModel.SelectedKey];

        /// <summary>
        /// Rake structures and the default currency are applied only when the preset list reports
        /// IsLoaded; otherwise both selectors keep their previous state.
        /// </summary>
        public override void SetPreset(PokerTableGroupPresets presets)
        {
            PokerTableGroupGameParametersViewModel.SetPreset(presets);

            ListCallResult<BLEntityItem> itemsResult = presets.RakeStructures;
            if (itemsResult.IsLoaded)
            {
                RakeStructureViewModel.Items = ComboUtils.GetGuidItemViewModels(itemsResult.Value);
                SetDefaultCurrency();
            }
        }

        /// <summary>
        /// Order matters: the currency is selected first because SetGameName reads the selected
        /// wallet to build the game list, and the child is swapped before SetSettings so the one
        /// for the loaded game's meta type receives the values.
        /// </summary>
        public override void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
            string gameName = pokerTableGroupSetting.GameName;
            SetCurrencyByGameName(gameName);
            SetGameName(gameName);
            SelectedSeats = pokerTableGroupSetting.Seats;
            MaxEntries = pokerTableGroupSetting.MaxEntries;
            // A stored cap of 0 means no cap, matching Save, which writes 0 when the option is
            // unchecked. A cap of 0 leaves the cap option as it was instead of unchecking it.
            if (pokerTableGroupSetting.Cap > 0)
            {
                CapViewModel.OptionChecked = true;
                CapViewModel.Cap = pokerTableGroupSetting.Cap;
            }

            RakeStructureViewModel.SelectedKey = pokerTableGroupSetting.RakeStructureId;

            SetGameParametersByGameMetaType();
            PokerTableGroupGameParametersViewModel.SetSettings(pokerTableGroupSetting);
        }

        /// <summary>
        /// Resets every child in the dictionary, not only the one for the current meta type, so a
        /// later switch of meta type finds defaults too.
        /// </summary>
        public override void SetDefault()
        {
            SelectedSeats = 2;

            foreach (PokerTableGroupGameParametersViewModel vm in gameParametersViewModels.Values)
            {
                vm.SetDefault();
            }
        }

        public override void SetEditMode()
        {
            IsEditMode = true;
            PokerTableGroupGameParametersViewModel.SetEditMode();
            CapViewModel.SetEditMode(true);
        }

        /// <summary>
        /// Only the current child gets SetViewMode. The others only receive the read-only flag when
        /// SetGameParameters copies IsReadOnly to them.
        /// </summary>
        public override void SetViewMode()
        {
            IsReadOnly = true;
            GameTypeViewModel.IsReadOnly = true;
            CurrencyViewModel.IsReadOnly = true;
            RakeStructureViewModel.IsReadOnly = true;
            CapViewModel.IsReadOnly = true;
            PokerTableGroupGameParametersViewModel.SetViewMode();
        }

        /// <summary>
        /// Loading here covers only the game-speed tooltip data; the selectors are filled through
        /// SetPreset and SetSettings.
        /// </summary>
        public Task Load()
        {
            return GameSpeedTooltipViewModel.Load();
        }

        public IReadOnlyList<PokerTableAttribute> GetPokerTableAttributes()
        {
            return PokerTableGroupGameParametersViewModel.GetPokerTableAttributes();
        }

        /// <summary>
        /// The child writes its parameters first, then the fields owned here.
        /// </summary>
        public override void Save(PokerTableGroupSetting pokerTableGroupSetting)
        {
            PokerTableGroupGameParametersViewModel.Save(pokerTableGroupSetting);
            pokerTableGroupSetting.RakeStructureId = RakeStructureViewModel.SelectedKey;
            pokerTableGroupSetting.GameName = GameTypeViewModel.SelectedKey;
            pokerTableGroupSetting.Cap = CapViewModel.OptionChecked ? CapViewModel.Cap : 0;
            pokerTableGroupSetting.Seats = SelectedSeats;

            // MaxEntries is written only in boost mode. Otherwise the setting keeps whatever
            // MaxEntries it already held.
            if (IsBoostMode)
            {
                pokerTableGroupSetting.MaxEntries = MaxEntries;
            }
        }

        /// <summary>
        /// Only SelectedSeats is validated. UpdateSeats builds Seats as an ascending run of
        /// consecutive numbers, so First and Last are the bounds. Example: Omaha with run it twice
        /// gives Seats 2..9; SelectedSeats 10 yields "Seats must be between 2 and 9 for
        /// &lt;caption&gt; game with Run it twice".
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(SelectedSeats))
            {
                // No error is produced while no game is selected or while Seats is null or empty,
                // as happens when a game's MaxSeats is below MIN_SEATS.
                if (!string.IsNullOrEmpty(GameTypeViewModel.SelectedKey) && Seats != null && Seats.Count > 0)
                {
                    int minSeats = Seats.First();
                    int maxSeats = Seats.Last();

                    if (SelectedSeats < minSeats || SelectedSeats > maxSeats)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(string.Format("Seats must be between {0} and {1}", minSeats, maxSeats));

                        string gameName = SelectedGame?.Caption;
                        if (!string.IsNullOrEmpty(gameName))
                        {
                            sb.Append(" for " + gameName + " game");
                        }

                        if (isRunItTwice)
                        {
                            sb.Append(" with Run it twice");
                        }

                        if (isRunItThreeTimes)
                        {
                            sb.Append(" with Run it three times");
                        }

                        yield return new ValidationError(sb.ToString(), false);
                    }
                }
            }
        }

        /// <summary>
        /// Offers every wallet name known to the games finder, then preselects the service's
        /// default wallet under its cash pocket type.
        /// </summary>
        private void SetDefaultCurrency()
        {
            PocketWalletCategories defaultCategories = new PocketWalletCategories(service.GamesFinder.GetWalletNamesDictionary().Keys.ToList(), service.Server, false);

            CurrencyViewModel.SetPocketWallets(defaultCategories);
            CurrencyViewModel.SelectedKey = defaultCategories.Get(service.CashPocketType, service.DefaultWalletId);
        }

        /// <summary>
        /// The service picks a game name that fits the new wallet, based on the current meta type
        /// and game, and the game list is rebuilt around it.
        /// </summary>
        private void WalletChanged(PocketWallet pocketWallet)
        {
            string gameName = GameTypeViewModel.SelectedKey;
            BLBaseGUID walletId = pocketWallet.Wallet;
            string changedGameName = service.WalletChanged(GameMetaType, walletId, gameName);
            SetGameName(changedGameName);

            // The format is refreshed before the message is sent, so listeners receive the new
            // wallet's MoneyFormat and not the previous one.
            SetCurrencyFormat();
            messenger.Send(new WalletChangedMessage(CurrencyViewModel.SelectedKey, MoneyFormat));
        }

        public GameMetaType GameMetaType
        {
            get => gameMetaType;
            set => SetPropertyValue(ref gameMetaType, value);
        }

        /// <summary>
        /// Builds a child for each meta type the service offers, then selects the current one.
        /// Dictionary.Add throws ArgumentException on a duplicate key, so this cannot be called
        /// twice or combined with InitSelectedGameParameters.
        /// </summary>
        public void InitGameParameters()
        {
            foreach (GameMetaType gmt in service.AvailableGameMetaTypes)
            {
                gameParametersViewModels.Add(gmt, CreateGameParametersViewModel(gmt));
            }

            SetGameParameters();
        }

        /// <summary>
        /// Builds a child only for the current GameMetaType; SetGameParametersByGameMetaType then
        /// throws for any other meta type a later game change selects.
        /// </summary>
        public void InitSelectedGameParameters()
        {
            gameParametersViewModels.Add(GameMetaType, CreateGameParametersViewModel(GameMetaType));

            SetGameParameters();
        }

        /// <summary>
        /// Copies this view model's read-only flag to every child before choosing the current one.
        /// </summary>
        private void SetGameParameters()
        {
            foreach (PokerTableGroupGameParametersViewModel vm in gameParametersViewModels.Values)
            {
                vm.IsReadOnly = IsReadOnly;
            }

            SetGameParametersByGameMetaType();
        }

        private void SetGameParametersByGameMetaType()
        {
            PokerTableGroupGameParametersViewModel = gameParametersViewModels[GameMetaType];
        }

        /// <summary>
        /// Poker children receive the shared additional-option view models and a new game-speed
        /// view model. ChinesePoker children get only the messenger, their own speed view model and
        /// the service. Any other meta type throws an exception.
        /// </summary>
        private PokerTableGroupGameParametersViewModel CreateGameParametersViewModel(GameMetaType gameMetaType)
        {
            switch (gameMetaType)
            {
                case GameMetaType.Poker:
                    return new PokerTableGameParametersViewModel(
                        messenger,
                        new PokerTableGameSpeedViewModel(),
                        blindPositionService,
                        AnteViewModel,
                        ReStraddleViewModel,
                        RunItTwiceViewModel,
                        StraddleViewModel,
                        FlipoutViewModel,
                        AllInOrFoldViewModel,
                        BombPotViewModel,
                        service);

                case GameMetaType.ChinesePoker:
                    return new PokerChineseTableGroupGameParametersViewModel(messenger,
                        new PokerChineseTableGameSpeedViewModel(),
                        service);

                default:
                    throw new TorsatraException($"Unsupported view model for gameMetaType: {gameMetaType}");
            }
        }

        /// <summary>
        /// The meta type comes from the game finder. The child is swapped before the option methods
        /// run, because SetOptionsStateForPokerGameMetaType casts the current child to the Poker
        /// type.
        /// </summary>
        private void GameChanged(string gameName)
        {
            var game = service.GamesFinder.GetGame(gameName);
            GameMetaType = game.GameMetaType;

            SetGameParametersByGameMetaType();
            var pokerGame = SelectedGame;
            BLBaseGUID gameType = pokerGame.GameType;
            // Caption of the same configured entry that SelectedGame reads, sent on in
            // GameChangedMessage.
            string gameTypeName = service.GamesConfig.GamesDictionary[GameTypeViewModel.SelectedKey].Caption;

            switch (GameMetaType)
            {
                case GameMetaType.Poker:
                    SetOptionsStateForPokerGameMetaType(gameName, pokerGame, gameType, gameTypeName);
                    break;
                case GameMetaType.ChinesePoker:
                    SetOptionsStateForChineseGameMetaType(gameName, gameType, gameTypeName);
                    break;
                default:
                    throw new TorsatraException($"Unsupported game meta type: {GameMetaType}");
            }

            // Sent after the option messages, for listeners that react to the meta type as a
            // whole.
            messenger.Send(new GameMetaTypeChangedMessage(GameMetaType));

            // For the ChinesePoker path this is the only seat update; the Poker path has already
            // run UpdateSeats once inside its option method.
            UpdateSeats();
        }

        /// <summary>
        /// Turns off the options that only the Poker path can enable and makes the cap required;
        /// bad beat jackpot is reported unavailable.
        /// </summary>
        private void SetOptionsStateForChineseGameMetaType(string gameName, BLBaseGUID gameType, string gameTypeName)
        {
            messenger.Send(new AnteOptionEnabledMessage(false));
            messenger.Send(new StraddleRestraddleOptionEnabledMessage(false));
            messenger.Send(new RunItTwiceOptionEnableMessage(false));
            messenger.Send(new CapOptionRequiredMessage(true));
            messenger.Send(new AllInCashoutOptionEnabledMessage(false));
            messenger.Send(new FlipoutOptionEnabledMessage(false));
            messenger.Send(new AllInOrFoldOptionEnabledMessage(false));
            messenger.Send(new GameChangedMessage(gameName, gameType, gameTypeName, false));
            messenger.Send(new BombPotOptionEnabledMessage(false, false));
        }

        /// <summary>
        /// Works out which additional options the selected poker game supports and broadcasts one
        /// enable message per option. Example: a NoLimit Holdem game whose type is in the straddle
        /// list, in a wallet with the General attribute, gets straddle, all-in-or-fold and flipout
        /// enabled, and a cap unless it is Teen Patti.
        /// </summary>
        private void SetOptionsStateForPokerGameMetaType(
            string gameName,
            BLBaseClubGame pokerGame,
            BLBaseGUID gameType,
            string gameTypeName)
        {
            // Safe to cast only because GameChanged selected the child for GameMetaType.Poker just
            // before, which CreateGameParametersViewModel builds as this type.
            PokerTableGameParametersViewModel pokerTableGameParametersViewModel = (PokerTableGameParametersViewModel)PokerTableGroupGameParametersViewModel;
            // The child is told about the game first, since the Turkish poker and Teen Patti flags
            // read next are taken from it.
            pokerTableGameParametersViewModel.GameChanged(gameName, pokerGame, gameType);

            bool isTurkishPoker = pokerTableGameParametersViewModel.IsTurkishPoker;
            bool isTeenPatti = pokerTableGameParametersViewModel.IsTeenPatti;

            var pokerGameType = ((BLPokerGame)pokerGame).PokerGameType;
            var pokerGameTypes = service.PokerGameTypes;

            // True for PotLimit and NoLimit. Any other poker game type gets no cap, no straddle
            // and no run it twice.
            bool isLimitPokerType = pokerGameType.Equals(pokerGameTypes.PotLimit)
                                    || pokerGameType.Equals(pokerGameTypes.NoLimit);

            bool isCapAvailableForGame = (isLimitPokerType && !isTeenPatti);

            bool isStraddleEditAvailability = GetStraddleEditAvailability(gameType, isLimitPokerType);

            bool isBadBeatJackpotAvailable = GetBadBeatJackpotAvailability(isTurkishPoker, gameType);

            HoldemGamesCategory holdemGamesCategory = new HoldemGamesCategory(service.ClubGameTypes);

            // Run it twice needs both a listed game type and a pot-limit or no-limit game.
            bool isRunItTwiceAvailable = service.RunItTwiceGameTypes.Contains(gameType) && isLimitPokerType;
            bool isAllInCashoutAvailable = service.AllInCashoutGameTypes.Contains(pokerGame.GameType);
            bool isHoldemGameAvailable = holdemGamesCategory.Contains(gameType);
            bool isAllInOrFoldAvailability =
                isHoldemGameAvailable && pokerGameType.Equals(pokerGameTypes.NoLimit);

            // Seats are recomputed and checked before the option messages, so a run-it-twice state
            // left from the previous game still applies to the new game's limits.
            UpdateSeats();

            Validate(nameof(SelectedSeats));

            messenger.Send(new CapOptionEnabledMessage(isCapAvailableForGame));
            messenger.Send(new AnteOptionEnabledMessage(!isTeenPatti));
            messenger.Send(new CapOptionRequiredMessage(false));
            messenger.Send(new StraddleRestraddleOptionEnabledMessage(isStraddleEditAvailability));
            messenger.Send(new RunItTwiceOptionEnableMessage(isRunItTwiceAvailable));
            messenger.Send(new AllInCashoutOptionEnabledMessage(isAllInCashoutAvailable));
            // Flipout uses the same flag as all-in-or-fold: Holdem-category games with NoLimit
            // only.
            messenger.Send(new FlipoutOptionEnabledMessage(isAllInOrFoldAvailability));
            messenger.Send(new AllInOrFoldOptionEnabledMessage(isAllInOrFoldAvailability));
            messenger.Send(new GameChangedMessage(gameName, gameType, gameTypeName, isBadBeatJackpotAvailable));
            // Bomb pot is enabled for Holdem-category games; the second flag is true only for the
            // Poker3X4 game type.
            messenger.Send(new BombPotOptionEnabledMessage(isHoldemGameAvailable,
                gameType.Equals(service.ClubGameTypes.Poker3X4)));
        }

        /// <summary>
        /// Receives the pot-limit-or-no-limit flag despite the parameter name. The wallet type
        /// comes from the currently selected wallet, so straddle editing is available only in
        /// wallets with the General attribute.
        /// </summary>
        private bool GetStraddleEditAvailability(BLBaseGUID gameType, bool isNoLimit)
        {
            var walletType = service.GetWalletTypeFunc(CurrencyViewModel.Wallet);
            return WalletAttributes.General.Contains(walletType.WalletAttribute) &&
                   service.StraddleRestraddleGameTypes.Contains(gameType) && isNoLimit;
        }

        /// <summary>
        /// Needs the feature flag, a game type in the bad beat jackpot table, and a game that is
        /// not Turkish poker.
        /// </summary>
        private bool GetBadBeatJackpotAvailability(bool isTurkishPoker, BLBaseGUID gameType)
        {
            bool isBbjGame = service.GamesConfig.BbjGameTypes.ContainsKey(gameType);
            return featureManagerService.BadBeatJackpotFeatureEnabled && isBbjGame && !isTurkishPoker;
        }

        /// <summary>
        /// OptionChecked false clears both flags. When it is true, RunItThreeTimes decides which of
        /// the two flags is set.
        /// </summary>
        private void UpdateOnRunItTwiceChanged(RunItTwiceOptionEnableChangedMessage obj)
        {
            isRunItTwice = obj.OptionChecked && !obj.RunItThreeTimes;
            isRunItThreeTimes = obj.OptionChecked && obj.RunItThreeTimes;

            UpdateSeats();
        }

        /// <summary>
        /// Builds the allowed seat list from MIN_SEATS up to a maximum. The maximum is the game's
        /// MaxSeats unless a run-it mode caps it for that game type. Example: Omaha5Card with run
        /// it three times gives 2..5, while Texas6Plus with run it twice keeps MaxSeats.
        /// </summary>
        private void UpdateSeats()
        {
            var gameType = SelectedGame.GameType;
            const int minSeats = MIN_SEATS;
            var gameTypes = service.ClubGameTypes;
            bool isOmahaGameType = gameType.Equals(gameTypes.Omaha);
            bool isOmaha5GameType = gameType.Equals(gameTypes.Omaha5Card);
            bool isOmaha6GameType = gameType.Equals(gameTypes.Omaha6Card);
            bool isOmaha6PlusGameType = gameType.Equals(gameTypes.Omaha6Plus);
            bool isTexas6PlusGameType = gameType.Equals(gameTypes.Texas6Plus);
            bool isOmaha7GameType = gameType.Equals(gameTypes.Omaha7Card);

            int maxSeats = SelectedGame.MaxSeats;
            if (isRunItTwice)
            {
                if (isOmahaGameType)
                {
                    maxSeats = MAX_TWICE_OMAHA_SEATS;
                }
                else if (isOmaha5GameType)
                {
                    maxSeats = MAX_TWICE_OMAHA5_SEATS;
                }
                else if (isOmaha6GameType)
                {
                    maxSeats = MAX_TWICE_OMAHA6_SEATS;
                }
                else if (isOmaha6PlusGameType)
                {
                    maxSeats = MAX_TWICE_OMAHA6PLUS_SEATS;
                }
                else if (isOmaha7GameType)
                {
                    maxSeats = MAX_TWICE_OMAHA7_SEATS;
                }
            }
            else if (isRunItThreeTimes)
            {
                if (isOmahaGameType)
                {
                    maxSeats = MAX_3_TIMES_OMAHA_SEATS;
                }
                else if (isOmaha5GameType)
                {
                    maxSeats = MAX_3_TIMES_OMAHA5_SEATS;
                }
                else if (isOmaha6GameType)
                {
                    maxSeats = MAX_3_TIMES_OMAHA6_SEATS;
                }
                else if (isOmaha6PlusGameType)
                {
                    maxSeats = MAX_3_TIMES_OMAHA6PLUS_SEATS;
                }
                else if (isTexas6PlusGameType)
                {
                    maxSeats = MAX_3_TIMES_TEXAS6PLUS_SEATS;
                }
                else if (isOmaha7GameType)
                {
                    maxSeats = MAX_3_TIMES_OMAHA7_SEATS;
                }
            }

            List<int> availableSeats = new List<int>();
            for (int i = minSeats; i <= maxSeats; i++)
            {
                availableSeats.Add(i);
            }

            // A new collection is assigned instead of editing the old one, so the property setter
            // raises a change for the bound list.
            Seats = new ObservableCollection<int>(availableSeats);

            // SelectedSeats is not clamped to the new range; it is only validated again, so an
            // out-of-range value shows an error until the user changes it.
            Validate(nameof(SelectedSeats));
        }

        public bool IsBoostMode
        {
            get => isBoostMode;
            set => SetPropertyValue(ref isBoostMode, value);
        }

        /// <summary>
        /// Boost mode is passed to the tooltip and to the current child; it also makes Save write
        /// MaxEntries.
        /// </summary>
        public override void SetBoostMode()
        {
            IsBoostMode = true;
            GameSpeedTooltipViewModel.IsBoostMode = IsBoostMode;
            PokerTableGroupGameParametersViewModel.SetBoostMode();
        }

        /// <summary>
        /// The game list is limited to games of the selected currency's wallet, so a currency must
        /// already be selected. A null name falls back to that wallet's default game.
        /// </summary>
        private void SetGameName(string gameName)
        {
            var availableGames = service.GamesFinder
                .GetGamesDictionary(CurrencyViewModel.SelectedItem.Key.Wallet);

            string defaultGameSelecton = gameName ?? service.GamesFinder.GetDefaultGame(CurrencyViewModel.Wallet).Name;

            GameTypeViewModel.SetGames(
                new GamesSingleSelector(availableGames.Values.ToList(), defaultGameSelecton, gameCategoriesService));
        }

        private void SetCurrencyByGameName(string gameName)
        {
            // With no game name the current currency selection is left unchanged.
            if (string.IsNullOrEmpty(gameName))
                return;

            // The dictionary is chosen by the meta type of the named game itself.
            var walletId = service.GamesFinder.GetGame(gameName).GameMetaType == GameMetaType.Poker
                ? service.GamesConfig.PokerGamesDictionary[gameName].Wallet
                : service.GamesConfig.ChinesePokerGamesDictionary[gameName].Wallet;

            // Selecting the wallet raises WalletChanged through the currency selector, if that
            // selector reports the change.
            CurrencyViewModel.SelectWallet(walletId);
        }

        /// <summary>
        /// The money format depends on both the pocket and the wallet of the selected currency key.
        /// </summary>
        private void SetCurrencyFormat()
        {
            MoneyFormat = provider.GetWalletFormat(CurrencyViewModel.SelectedKey.Pocket,
                CurrencyViewModel.SelectedKey.Wallet);
        }
    }
}
