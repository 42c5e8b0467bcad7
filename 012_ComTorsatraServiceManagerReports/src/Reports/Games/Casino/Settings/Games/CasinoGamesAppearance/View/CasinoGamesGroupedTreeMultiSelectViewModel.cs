/*
 * View model for picking casino games from a grouped tree, with an optional cap on how many may be
 * selected. SetGames builds the items, selects the given ids and locks them read-only. Invert and
 * UnselectAll skip those locked ids. Init hooks each item's SelectionChanged to OnSelect and Clear
 * unhooks it. When the cap is reached, OnSelect makes the unselected items read-only.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    internal class CasinoGamesGroupedTreeMultiSelectViewModel : BaseGroupedMultiSelectViewModel<GameClientAppearanceGameId>
    {
        /// <summary>
        /// Null means there is no selection limit.
        /// </summary>
        private readonly int? maxItems;
        /// <summary>
        /// This is set only by SetGames, and Invert and UnselectAll call Contains on it, so
        /// SetGames has to run before either of them.
        /// </summary>
        private IReadOnlyList<string> disabledSelectedGameIds;

        public CasinoGamesGroupedTreeMultiSelectViewModel(int? maxItems)
        {
            this.maxItems = maxItems;
            SelectAllCommand = new DelegateCommand(SelectAll);
            InvertSelectionCommand = new DelegateCommand(Invert);
        }

        public ICommand SelectAllCommand { get; }

        public ICommand InvertSelectionCommand { get; }

        public void SetGames(IReadOnlyDictionary<string, IReadOnlyList<GameClientAppearanceGameId>> groupedGames,
            IReadOnlyList<string> selectedGameIds)
        {
            disabledSelectedGameIds = selectedGameIds;

            Init(groupedGames, (game, groupTreeItem) => new CasinoGameTreeMultiItemViewModel(
                groupTreeItem,
                game,
                game.Caption));

            // Selection comes before locking, so only the preselected items found in SelectedItems
            // get disabled.
            Select(selectedGameIds);

            foreach (CasinoGameTreeMultiItemViewModel treeMultiItemViewModel in SelectedItems.Cast<CasinoGameTreeMultiItemViewModel>())
            {
                treeMultiItemViewModel.Disable(true);
            }
        }

        private void Select(IReadOnlyList<string> groupedGames)
        {
            foreach (var treeMultiItemViewModel in AllItems)
            {
                // The parameter holds game ids. Each item is selected if its Id is in the list and
                // deselected otherwise.
                bool isSelectedGroup = groupedGames.Contains(treeMultiItemViewModel.Key.Id);
                treeMultiItemViewModel.Select(isSelectedGroup);
            }
        }
        
        private void Invert()
        {
            foreach (var item in AllItems)
            {
                if (disabledSelectedGameIds.Contains(item.Key.Id))
                {
                    continue;
                }

                // Once the count equals the cap, only already-selected items are inverted. For
                // example, with a cap of 3 and 3 selected, every unselected item is skipped.
                if (maxItems.HasValue && SelectedItems.Count == maxItems.Value && item.IsSelected != true)
                {
                    continue;
                }

                item.Invert();
            }
        }
        
        protected override void UnselectAll()
        {
            foreach (var item in AllItems)
            {
                if (disabledSelectedGameIds.Contains(item.Key.Id))
                {
                    continue;
                }

                item.Unselect();
            }
        }

        private void SelectAll()
        {
            // Without a cap, every item is selected. With a cap, items are selected in AllItems
            // order until SelectedItems reaches the cap or the items run out. For example, a cap
            // of 2 over 5 unselected items selects the first two.
            if (!maxItems.HasValue)
            {
                foreach (var item in AllItems)
                {
                    item.Select();
                }
            }
            else
            {
                int i = 0;
                while (i < AllItems.Count && SelectedItems.Count < maxItems.Value)
                {
                    AllItems[i].Select();
                    i++;
                }
            }
        }

        private void OnSelect(TreeMultiItemViewModel<GameClientAppearanceGameId> selectedItem)
        {
            if (!maxItems.HasValue)
            {
                AddSelectedItem(selectedItem);
                return;
            }

            // When the cap is already met, the newly selected item is unselected. Disable is then
            // applied to the unselected items: they are locked if the count equals the cap and
            // unlocked otherwise.
            if (SelectedItems.Count >= maxItems.Value)
            {
                selectedItem.Unselect();
            }

            AddSelectedItem(selectedItem);
            DisableUnselectedItems(SelectedItems.Count == maxItems.Value);
        }

        /// <summary>
        /// Any existing entry is removed first, so the base add never meets an item that is already
        /// in SelectedItems.
        /// </summary>
        protected override void AddSelectedItem(TreeMultiItemViewModel<GameClientAppearanceGameId> item)
        {
            if (SelectedItems.Contains(item))
            {
                SelectedItems.Remove(item);
            }

            base.AddSelectedItem(item);
        }

        private void DisableUnselectedItems(bool isDisable)
        {
            foreach (CasinoGameTreeMultiItemViewModel treeMultiItemViewModel in AllItems.Cast<CasinoGameTreeMultiItemViewModel>())
            {
                if (treeMultiItemViewModel.IsSelected != true)
                {
                    treeMultiItemViewModel.Disable(isDisable);
                }
            }
        }

        /// <summary>
        /// Handlers are attached before base initialization. Clear detaches them, so rebuilding the
        /// items does not leave duplicate OnSelect calls.
        /// </summary>
        protected override void Init()
        {
            foreach (TreeMultiItemViewModel<GameClientAppearanceGameId> item in AllItems)
            {
                item.SelectionChanged += OnSelect;
            }

            base.Init();
        }

        protected override void Clear()
        {
            foreach (TreeMultiItemViewModel<GameClientAppearanceGameId> item in AllItems)
            {
                item.SelectionChanged -= OnSelect;
            }

            base.Clear();
        }
    }
}
