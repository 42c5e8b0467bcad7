/*
 * Holds the code-behind for the list-block filter view and a generic view-model base for editing
 * list filters. The view model owns a wallet multi-select, a game multi-select and a seat-range
 * editor. Any change to the wallet or game selection asks the games service for new seat bounds
 * from both current selections. Init has to run first: it loads the wallet categories, then the
 * games grouped for all wallet ids. SetDefault selects everything and sets the seat range to the
 * full bounds. Loading from a filter, copying from another view model and saving into a filter all
 * pass selections in the empty-when-all-selected form. Only game names reach the filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Attribute;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Range;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List.View
{
    public partial class QuickSeatListBlockFilterView : UserControl
    {
        public QuickSeatListBlockFilterView()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// V is the concrete subclass, so CopyState receives an instance of the same type and can read
    /// its editors.
    /// </summary>
    internal abstract class QuickSeatListBlockFilterViewModel<T, V> : QuickSeatBlockFilterViewModel<T, V>
        where T : QuickSeatListBlockFilter
        where V : QuickSeatListBlockFilterViewModel<T, V>
    {
        private bool pokerGamesAvailable;
        private bool chinesePokerGamesAvailable;
        private bool rummyGamesAvailable;

        protected QuickSeatListBlockFilterViewModel(QuickSeatGamesService quickSeatGamesService,
            ServerFormatProvider provider)
            : base(quickSeatGamesService, provider)
        {
            CurrencyMultiSelectViewModel = new CurrencyMultiSelectViewModel();
            // The handler ignores the wallets it is given and re-reads both selections to compute
            // seat bounds.
            CurrencyMultiSelectViewModel.SelectedItemsChanged += OnSelectedWalletsChanged;
            
            GamesMultiSelectViewModel = new GamesManyWalletsMultiSelectViewModel();
            GamesMultiSelectViewModel.SelectedItemsChanged += OnSelectedGamesChanged;

            SeatsRangeViewModel = new SeatsRangeViewModel();
        }

        public CurrencyMultiSelectViewModel CurrencyMultiSelectViewModel { get; }
        
        public GamesManyWalletsMultiSelectViewModel GamesMultiSelectViewModel { get; }

        public SeatsRangeViewModel SeatsRangeViewModel { get; }

        public bool PokerGamesAvailable
        {
            get => this.pokerGamesAvailable;
            set => SetPropertyValue(ref this.pokerGamesAvailable, value);
        }

        public bool ChinesePokerGamesAvailable
        {
            get => this.chinesePokerGamesAvailable;
            set => SetPropertyValue(ref this.chinesePokerGamesAvailable, value);
        }

        public bool RummyGamesAvailable
        {
            get => this.rummyGamesAvailable;
            set => SetPropertyValue(ref this.rummyGamesAvailable, value);
        }

        private void OnSelectedWalletsChanged(IReadOnlyList<PocketWallet> pocketWallets)
        {
            SetMinMaxSeats();
        }

        private void OnSelectedGamesChanged(IReadOnlyList<ICollection<string>> gameNames)
        {
            SetMinMaxSeats();
        }

        /// <summary>
        /// Updates only the allowed bounds; From and To are set separately in SetDefault and
        /// SetQuickSeatBlockFilter.
        /// </summary>
        private void SetMinMaxSeats()
        {
            (int min, int max) = GetMinMaxSeats();
            SeatsRangeViewModel.SetMinMaxSeats(min, max);
        }

        private (int min, int max) GetMinMaxSeats()
        {
            IReadOnlyList<string> selectedGameNames = GamesMultiSelectViewModel.GetSelectedGames();
            IReadOnlyList<BLBaseGUID> selectedSelectedWallets = CurrencyMultiSelectViewModel.GetSelectedWalletIds();
            
            // quickSeatGamesService is inherited from the base view model.
            return quickSeatGamesService.GetSeats(selectedGameNames, selectedSelectedWallets);
        }
        
        public override void Init(QuickSeatInitData quickSeatInitData)
        {
            PokerGamesAvailable = quickSeatInitData.PokerGamesAvailable;
            ChinesePokerGamesAvailable = quickSeatInitData.ChinesePokerGamesAvailable;
            RummyGamesAvailable = quickSeatInitData.RummyGamesAvailable;

            IReadOnlyDictionary<string, IReadOnlyList<PocketWallet>> pocketWallets = quickSeatGamesService.GetPocketWalletCategories();
            CurrencyMultiSelectViewModel.SetPocketWallets(pocketWallets);
            
            // Games are fetched for all wallet ids, not the selected ones, so every game is listed
            // whatever the wallet selection. This must follow SetPocketWallets, which supplies
            // those ids.
            IReadOnlyDictionary<string, IReadOnlyList<GameItem<string>>> games = quickSeatGamesService.GetGroupedGames(
                CurrencyMultiSelectViewModel.GetAllWalletIds());
            GamesMultiSelectViewModel.SetGames(games);
        }

        public override void SetDefault()
        {
            CurrencyMultiSelectViewModel.SelectAll();
            GamesMultiSelectViewModel.SelectAll();
            
            (int min, int max) = GetMinMaxSeats();
            SeatsRangeViewModel.SetFromTo(min, max);
        }

        protected override void SetQuickSeatBlockFilter(T filter)
        {
            base.SetQuickSeatBlockFilter(filter);

            IReadOnlyList<string> games = filter.Games;
            // The filter stores only game names, so the wallet selection is rebuilt from those
            // names through the service before the games themselves are selected.
            CurrencyMultiSelectViewModel.SetSelectedWalletsEmptyWhenAllSelected(quickSeatGamesService.GetWalletIds(games));
            GamesMultiSelectViewModel.SetSelectedGamesEmptyWhenAllSelected(games);
            
            Range<int> seats = filter.Seats;
            // The stored seat range is applied as it stands, after the game and wallet selections
            // have been set.
            SeatsRangeViewModel.SetFromTo(seats.From, seats.To);
        }

        protected override void CopyState(V filterViewModel)
        {
            base.CopyState(filterViewModel);
            
            CurrencyMultiSelectViewModel.SetSelectedWalletsEmptyWhenAllSelected(filterViewModel.CurrencyMultiSelectViewModel.GetSelectedWalletsEmptyWhenAllSelected());
            GamesMultiSelectViewModel.SetSelectedGamesEmptyWhenAllSelected(filterViewModel.GamesMultiSelectViewModel.GetSelectedGamesEmptyWhenAllSelected());
            
            SeatsRangeViewModel.CopyState(filterViewModel.SeatsRangeViewModel);
        }
        
        protected override void Save(T filter)
        {
            base.Save(filter);
            
            // Both selections, in empty-when-all-selected form, are turned into concrete game
            // names through the service. The filter keeps only those names.
            IReadOnlyList<string> games = quickSeatGamesService.GetGameNames(GamesMultiSelectViewModel.GetSelectedGamesEmptyWhenAllSelected(), CurrencyMultiSelectViewModel.GetSelectedWalletsEmptyWhenAllSelected());
            filter.SetGames(games);
            
            filter.Seats.SetFromTo(SeatsRangeViewModel.From, SeatsRangeViewModel.To);
        }
    }
}
