/*
 * Base view model for wizard block filters. It combines a wallet/currency picker, the
 * player-selectable game filter, a seat range and a number-of-games value. Picking a wallet
 * applies its money format through the abstract SetCurrencyFormat and reloads the games for that
 * wallet. The game filter's seat events then set the bounds of the seat range. Init loads the
 * wallets and each field's player-choice settings from the block config. The other overrides move
 * state between defaults, a stored filter, another instance and a filter being saved.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    /// <summary>
    /// V is the concrete subclass itself, so CopyState receives an instance of the same type along
    /// with its public child view models.
    /// </summary>
    internal abstract class QuickSeatWizardBlockFilterViewModel<T, V> : QuickSeatBlockFilterViewModel<T, V>
        where T : QuickSeatWizardBlockFilter
        where V : QuickSeatWizardBlockFilterViewModel<T, V>
    {
        public QuickSeatWizardBlockFilterViewModel(GameFilterViewModel gameFilterViewModel, QuickSeatGamesService quickSeatGamesService, ServerFormatProvider provider) 
            : base(quickSeatGamesService, provider)
        {
            CurrencySingleSelectViewModel = new CurrencySingleSelectViewModel();
            CurrencySingleSelectViewModel.SelectedItemChanged += OnSelectedWallet;
            GamesViewModel = new SelectableByPlayerGameFilterViewModel(gameFilterViewModel);
            // The same game filter instance is wrapped by GamesViewModel, and its seat limits are
            // forwarded to the seat range.
            gameFilterViewModel.MinMaxSeatsChanged += OnMinMaxSeatsChanged;
            SeatsViewModel = new SelectableByPlayerRangeFilterViewModel<int, SeatsRangeViewModel>();
            NumberOfGamesFilterViewModel = new NumberOfGamesFilterViewModel();
        }

        public CurrencySingleSelectViewModel CurrencySingleSelectViewModel { get; }

        public SelectableByPlayerGameFilterViewModel GamesViewModel { get; }

        public SelectableByPlayerRangeFilterViewModel<int, SeatsRangeViewModel> SeatsViewModel { get; }

        public NumberOfGamesFilterViewModel NumberOfGamesFilterViewModel { get; }

        private void OnMinMaxSeatsChanged(int minSeats, int maxSeats) 
            => SeatsViewModel.Filter.SetMinMaxSeats(minSeats, maxSeats);

        /// <summary>
        /// The format is applied first, and then SetGames reloads the game lists for this wallet
        /// and carries their selections across.
        /// </summary>
        private void OnSelectedWallet(PocketWallet pocketWallet)
        {
            IMoneyFormat moneyFormat = GetFormat(pocketWallet.Pocket, pocketWallet.Wallet);
            SetCurrencyFormat(moneyFormat);
            GamesViewModel.Filter.SetGames(pocketWallet.Wallet);
        }

        protected abstract void SetCurrencyFormat(IMoneyFormat moneyFormat);

        /// <summary>
        /// Wallet categories are loaded first, and then each filter reads its player-choice flags
        /// from the config for this block type.
        /// </summary>
        public override void Init(QuickSeatInitData quickSeatInitData)
        {
            CurrencySingleSelectViewModel.SetPocketWallets(quickSeatGamesService.GetPocketWalletCategories());
            QuickSeatBlockConfig quickSeatBlockConfig = quickSeatInitData.QuickSeatCategoryConfig.GetQuickSeatBlockConfig(QuickSeatBlockType);
            InitFilters(quickSeatBlockConfig);
        }

        protected virtual void InitFilters(QuickSeatBlockConfig quickSeatBlockConfig)
        {
            GamesViewModel.Init(QuickSeatBlockField.Game, quickSeatBlockConfig);
            SeatsViewModel.Init(QuickSeatBlockField.Seats, quickSeatBlockConfig);
            NumberOfGamesFilterViewModel.Init(QuickSeatBlockField.NumberOfGames, quickSeatBlockConfig);
        }

        /// <summary>
        /// Takes the single picker's selected key and asks for seats under the default wallet, the
        /// same wallet that SetDefault selects.
        /// </summary>
        private (int minSeats, int maxSeats) GetMinMaxSeats()
        {
            var game = GamesViewModel.Filter.GameSingleSelectViewModel.SelectedItem.Key;
            var walletId = quickSeatGamesService.GetDefaultWalletId();
            return quickSeatGamesService.GetSeats(game, walletId);
        }

        /// <summary>
        /// Selects the default wallet, spans the seat range over the full min..max of the selected
        /// game, and sets the number of games to 1.
        /// </summary>
        public override void SetDefault()
        {
            CurrencySingleSelectViewModel.SelectWallet(quickSeatGamesService.GetDefaultWalletId());
            var (minSeats, maxSeats) = GetMinMaxSeats();
            SeatsViewModel.Filter.SetFromTo(minSeats, maxSeats);
            NumberOfGamesFilterViewModel.Filter = 1;
        }

        protected override void SetQuickSeatBlockFilter(T filter)
        {
            base.SetQuickSeatBlockFilter(filter);
            var game = filter.Game;
            // The wallet is taken from a game name: the first selectable game if players choose,
            // or the fixed game otherwise. For example, selectable ["A","B"] resolves the wallet
            // of "A". If there is no name, the wallet selection is left as it is.
            var gameName = game.SelectableByPlayer ? game.Selectable.FirstOrDefault() : game.NotSelectable;
            if (!string.IsNullOrEmpty(gameName))
            {
                var walletId = quickSeatGamesService.GetWalletId(gameName);
                // The wallet is selected before the game filter is restored, so the game lists
                // belong to that wallet when the stored selection is applied.
                CurrencySingleSelectViewModel.SelectWallet(walletId);
            }
            GamesViewModel.SetFilter(game);
            SeatsViewModel.SetFilter(filter.Seats);
            NumberOfGamesFilterViewModel.SetFilter(filter.NumberOfGames);
        }

        protected override void CopyState(V filterViewModel)
        {
            base.CopyState(filterViewModel);
            // The wallet is copied first for the same reason, so the games it loads are in place
            // before the game selections are copied.
            CurrencySingleSelectViewModel.SelectWallet(filterViewModel.CurrencySingleSelectViewModel.Wallet);
            GamesViewModel.CopyState(filterViewModel.GamesViewModel);
            SeatsViewModel.CopyState(filterViewModel.SeatsViewModel);
            NumberOfGamesFilterViewModel.CopyState(filterViewModel.NumberOfGamesFilterViewModel);
        }

        protected override void Save(T filter)
        {
            base.Save(filter);
            GamesViewModel.Save(filter.Game);
            SeatsViewModel.Save(filter.Seats);
            NumberOfGamesFilterViewModel.Save(filter.NumberOfGames);
        }
    }
}
