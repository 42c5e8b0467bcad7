/*
 * Holds two game pickers for one wizard filter: a single-select list for a fixed game and a
 * multi-select list for games a player may choose from. MultiSelectionEnabled decides which picker
 * is active. Selection changes in the active picker, and switches between modes, ask
 * QuickSeatGamesService for seat limits and raise MinMaxSeatsChanged. SetGames has to be called
 * with a wallet before a mode switch can report seats, because the stored wallet gates that path.
 * SelectableByPlayerGameFilterViewModel wraps this class and ties its player-choice flag to
 * MultiSelectionEnabled.
 */
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View.Games
{
    internal class GameFilterViewModel : BaseViewModel, Utils.ICopyState<GameFilterViewModel>
    {
        private readonly QuickSeatGamesService quickSeatGamesService;
        private bool multiSelectionEnabled;
        /// <summary>
        /// Wallet from the last SetGames call. It is null until then, and while it is null
        /// SeatMinMaxSeats does nothing.
        /// </summary>
        private BLBaseGUID walletId;
        public GameFilterViewModel(QuickSeatGamesService quickSeatGamesService)
        {
            this.quickSeatGamesService = quickSeatGamesService;
            GameSingleSelectViewModel = new GameTypeSingleSelectViewModel();
            GameSingleSelectViewModel.SelectedItemChanged += OnSelectedGameChanged;
            GamesMultiSelectViewModel = new GamesMultiSelectViewModel();
            GamesMultiSelectViewModel.SelectedItemsChanged += OnSelectedGamesChanged;
        }

        public GameTypeSingleSelectViewModel GameSingleSelectViewModel { get; }

        public GamesMultiSelectViewModel GamesMultiSelectViewModel { get; }

        /// <summary>
        /// Reloads both pickers with the wallet's grouped games and carries the current selections
        /// across. The keys selected now are mapped to game names in the new wallet before the
        /// lists are replaced, and those names are then written back as the selection.
        /// </summary>
        public void SetGames(BLBaseGUID walletId)
        {
            // Stored first so that any seat query set off by the selection assignments below uses
            // the new wallet.
            this.walletId = walletId;
            var games = quickSeatGamesService.GetGroupedGames(walletId);
            var gameName = quickSeatGamesService.GetGameName(walletId, GameSingleSelectViewModel.SelectedKey);
            GameSingleSelectViewModel.SetGames(games);
            GameSingleSelectViewModel.SelectedKey = gameName;

            var gameNames = quickSeatGamesService.GetGameNames(walletId, GamesMultiSelectViewModel.SelectedKeys);
            GamesMultiSelectViewModel.SetGames(games);
            GamesMultiSelectViewModel.SelectedKeysEmptyWhenAllSelected = gameNames;
        }

        #region Seats

        /// <summary>
        /// Raised with (minSeats, maxSeats) for the active picker's current selection.
        /// </summary>
        public event Action<int, int> MinMaxSeatsChanged;

        private void OnSelectedGameChanged(string gameName)
        {
            // Changes in the single picker are ignored in multi mode, so only the active mode
            // reports seats.
            if (MultiSelectionEnabled) 
                return;
            SetSingleGameMinMaxSeats();
        }

        private void OnSelectedGamesChanged(IReadOnlyList<string> gameNames)
        {
            if (!MultiSelectionEnabled) 
                return;
            SetMultiGamesMinMaxSeats();
        }

        /// <summary>
        /// Recomputes seats for whichever picker is now active; it is called after a mode switch.
        /// </summary>
        private void SeatMinMaxSeats()
        {
            if (walletId is null) 
                return;
            if (MultiSelectionEnabled) 
                SetMultiGamesMinMaxSeats();
            else 
                SetSingleGameMinMaxSeats();
        }

        private void SetSingleGameMinMaxSeats()
        {
            var (minSeats, maxSeats) = quickSeatGamesService.GetSeats(GameSingleSelectViewModel.SelectedKey, walletId);
            SendMinMaxEvent(minSeats, maxSeats);
        }

        private void SetMultiGamesMinMaxSeats()
        {
            // Uses the overload that takes the whole list of selected keys, so one min/max pair
            // comes back for all chosen games.
            var (minSeats, maxSeats) = quickSeatGamesService.GetSeats(GamesMultiSelectViewModel.SelectedKeys, walletId);
            SendMinMaxEvent(minSeats, maxSeats);
        }

        private void SendMinMaxEvent(int minSeats, int maxSeats) => MinMaxSeatsChanged?.Invoke(minSeats, maxSeats);
        #endregion

        /// <summary>
        /// When the value really changes, the new mode re-sends seat limits at once. Setting the
        /// same value again sends nothing, because SetPropertyValue then reports no change.
        /// </summary>
        public bool MultiSelectionEnabled
        {
            get => multiSelectionEnabled;
            set
            {
                if (SetPropertyValue(ref multiSelectionEnabled, value))
                    SeatMinMaxSeats();
            }
        }

        /// <summary>
        /// Restores only the picker that matches the filter's mode: the multi keys if players can
        /// choose, or else the single fixed game. The other picker keeps its current state.
        /// </summary>
        public void SetFilter(QuickSeatFilterItem<string, IReadOnlyList<string>> gameFilter)
        {
            if (gameFilter.SelectableByPlayer)
                GamesMultiSelectViewModel.SelectedKeysEmptyWhenAllSelected = gameFilter.Selectable;
            else
                GameSingleSelectViewModel.SelectedKey = gameFilter.NotSelectable;
        }

        /// <summary>
        /// Copies both pickers whatever the mode, so a later mode switch still finds the other
        /// picker's selection.
        /// </summary>
        public void CopyState(GameFilterViewModel gameFilterViewModel)
        {
            GamesMultiSelectViewModel.SelectedKeysEmptyWhenAllSelected = gameFilterViewModel.GamesMultiSelectViewModel.SelectedKeysEmptyWhenAllSelected;
            GameSingleSelectViewModel.SelectedKey = gameFilterViewModel.GameSingleSelectViewModel.SelectedKey;
        }

        /// <summary>
        /// Writes only the picker that matches the given mode into the filter item.
        /// </summary>
        public void Save(QuickSeatFilterItem<string, IReadOnlyList<string>> gameFilter, bool selectableByPlayer)
        {
            if (selectableByPlayer)
                gameFilter.SetSelectable(GamesMultiSelectViewModel.SelectedKeysEmptyWhenAllSelected);
            else
                gameFilter.SetNotSelectable(GameSingleSelectViewModel.SelectedKey);
        }
    }

    internal class SelectableByPlayerGameFilterViewModel : SelectableByPlayerFilterViewModel<GameFilterViewModel>, Utils.ICopyState<SelectableByPlayerGameFilterViewModel>
    {
        public SelectableByPlayerGameFilterViewModel(GameFilterViewModel filter) : base(filter)
        {
        }

        /// <summary>
        /// Turning on player choice switches the inner filter to multi-selection, and that sends
        /// seat limits again.
        /// </summary>
        protected override void OnSelectableByPlayer(bool selectableByPlayer) => Filter.MultiSelectionEnabled = selectableByPlayer;

        public void SetFilter(QuickSeatFilterItem<string, IReadOnlyList<string>> gameFilter)
        {
            // The flag is set before the selection is restored, so the mode already matches when
            // the picker's change events arrive.
            SelectableByPlayer = gameFilter.SelectableByPlayer;
            Filter.SetFilter(gameFilter);
        }

        public void CopyState(SelectableByPlayerGameFilterViewModel selectableByPlayerGameFilterViewModel)
        {
            // The same order as SetFilter: the mode is set first, then the pickers are copied.
            SelectableByPlayer = selectableByPlayerGameFilterViewModel.SelectableByPlayer;
            Filter.CopyState(selectableByPlayerGameFilterViewModel.Filter);
        }

        public void Save(QuickSeatFilterItem<string, IReadOnlyList<string>> gameFilter) => 
            Filter.Save(gameFilter, SelectableByPlayer);
    }
}
