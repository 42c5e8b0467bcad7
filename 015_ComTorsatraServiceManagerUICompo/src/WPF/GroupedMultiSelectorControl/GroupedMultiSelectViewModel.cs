/*
 * View model for a grouped multi-select list that exposes the selection as keys. Selection reads
 * and writes go through SelectedItems and AllItems. SaveSelectedItems refreshes the selected list,
 * recomputes SelectedAll and raises SelectedItemsChanged. SelectAll and UnselectAll both end with
 * that save.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using DevExpress.Mvvm;
    using Items;

    public class GroupedMultiSelectViewModel<TKey> : BaseGroupedMultiSelectViewModel<TKey>, IItemsListViewModel<TreeMultiItemViewModel<TKey>>
    {
        private bool selectedAll;

        /// <summary>
        /// Raised with the current selected keys each time the selection is saved.
        /// </summary>
        public event Action<IReadOnlyList<TKey>> SelectedItemsChanged;

        public GroupedMultiSelectViewModel()
        {
            SelectAllCommand = new DelegateCommand(SelectAll);
            InvertSelectionCommand = new DelegateCommand(Invert);
            SaveSelectedItemsCommand = new DelegateCommand(SaveSelectedItems);
        }

        public ICommand SelectAllCommand { get; }

        public ICommand InvertSelectionCommand { get; }

        public ICommand SaveSelectedItemsCommand { get; }

        public bool SelectedAll
        {
            get => selectedAll;
            private set => SetPropertyValue(ref selectedAll, value);
        }

        /// <summary>
        /// A null or empty set unselects everything and notifies listeners. Any other set selects
        /// the matching items and updates SelectedAll without raising SelectedItemsChanged.
        /// </summary>
        public IReadOnlyList<TKey> SelectedKeys
        {
            get => GetSelectedKeys();
            set => SetSelectedKeys(value);
        }

        /// <summary>
        /// An empty list means everything is selected. For example, 4 of 4 selected reads as empty,
        /// and setting an empty list calls SelectAll.
        /// </summary>
        public IReadOnlyList<TKey> SelectedKeysEmptyWhenAllSelected
        {
            get => GetSelectedKeysEmptyWhenAllSelected();
            set => SetSelectedKeysEmptyWhenAllSelected(value);
        }

        /// <summary>
        /// Every item in AllItems is selected or unselected according to whether its key is in the
        /// list. Contains is a linear search, so the cost is items times keys.
        /// </summary>
        private void SetSelectedItems(IReadOnlyList<TKey> selectedKeys)
        {
            SelectedItems.Clear();

            foreach (var item in AllItems)
            {
                item.Select(selectedKeys.Contains(item.Key));

                AddSelectedItem(item);
            }
        }

        /// <summary>
        /// Only items whose IsSelected is exactly true are returned.
        /// </summary>
        private IReadOnlyList<TKey> GetSelectedKeys()
            => SelectedItems
                .Where(item => item.IsSelected == true)
                .Select(item => item.Key)
                .ToList();

        private void SetSelectedKeys(IReadOnlyList<TKey> keys)
        {
            if (keys == null || keys.Any() == false)
            {
                UnselectAll();
                return;
            }

            SetSelectedItems(keys);

            SelectedAll = IsSelectedAll();
        }

        private void OnSelectedItemsChanged()
        {
            SelectedItemsChanged?.Invoke(SelectedKeys);
        }

        /// <summary>
        /// The save is added after the base reset so listeners learn that the selection was
        /// cleared.
        /// </summary>
        protected override void UnselectAll()
        {
            base.UnselectAll();

            SaveSelectedItems();
        }

        /// <summary>
        /// This loops over Items rather than AllItems and then saves, which updates SelectedAll and
        /// notifies listeners.
        /// </summary>
        public void SelectAll()
        {
            foreach (var item in Items)
            {
                item.Select(true);
            }

            SaveSelectedItems();
        }

        private void Invert()
        {
            foreach (var item in AllItems)
            {
                item.Invert();
            }
        }

        /// <summary>
        /// True when the counts match, for example 10 selected out of 10 items.
        /// </summary>
        private bool IsSelectedAll()
            => SelectedItems.Count == AllItems.Count;

        protected IReadOnlyList<TKey> GetSelectedKeysEmptyWhenAllSelected()
            => IsSelectedAll()
                ? new List<TKey>()
                : SelectedKeys;

        private void SetSelectedKeysEmptyWhenAllSelected(IReadOnlyList<TKey> keys)
        {
            if (keys.Any())
            {
                SelectedKeys = keys;
            }
            else
            {
                SelectAll();
            }
        }

        /// <summary>
        /// The order matters: the selected list must be refreshed before SelectedAll and the event
        /// read it.
        /// </summary>
        private void SaveSelectedItems()
        {
            UpdateSelectedItems();

            SelectedAll = IsSelectedAll();

            OnSelectedItemsChanged();
        }

        protected override void Clear()
        {
            // SelectedAll is reset before the base clears the items.
            SelectedAll = false;

            base.Clear();
        }
    }
}
