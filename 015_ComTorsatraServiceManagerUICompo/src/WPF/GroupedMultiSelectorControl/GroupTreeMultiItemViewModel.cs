/*
 * Group node in the tree multi-selector. It holds child items, pushes its selection down to them,
 * and keeps a count of the children whose IsSelected is true. After each Select it asks its parent
 * to update.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using GroupedSelector;
    using Items;

    public class GroupTreeMultiItemViewModel<TKey> : BaseGroupedTreeMultiItemViewModel<TKey>, IGroupedItemViewModel<BaseGroupedTreeMultiItemViewModel<TKey>>
    {
        private int selectedItemsCount;

        /// <summary>
        /// The parent group may be null. The single-argument constructor passes null, which is how
        /// root groups are made.
        /// </summary>
        public GroupTreeMultiItemViewModel(GroupTreeMultiItemViewModel<TKey> groupTreeMultiItem, string value) : base(groupTreeMultiItem, value)
        {
            Items = new ObservableCollection<BaseGroupedTreeMultiItemViewModel<TKey>>();
        }

        public GroupTreeMultiItemViewModel(string value) : this(null, value)
        {
        }

        public ObservableCollection<BaseGroupedTreeMultiItemViewModel<TKey>> Items { get; }

        public int SelectedItemsCount
        {
            get => selectedItemsCount;
            private set => SetPropertyValue(ref selectedItemsCount, value);
        }

        /// <summary>
        /// Applies the value to every child, then recounts. For example, 3 of 5 children selected
        /// gives 3.
        /// </summary>
        protected override void OnSelected(bool? value, bool batchUpdate)
        {
            foreach (var item in Items)
            {
                item.Select(value);
            }

            SelectedItemsCount = Items.Count(groupedTreeMultiItemViewModel => groupedTreeMultiItemViewModel.IsSelected == true);
        }

        public void Select(bool? value, bool batchUpdate)
        {
            // Children are touched only when SetSelected returns true and the value is not null,
            // so a null value is never pushed down.
            if (SetSelected(value) && value.HasValue)
            {
                OnSelected(value, batchUpdate);
            }

            // During a batch update the recount is skipped here. The parent is updated in either
            // case.
            if (!batchUpdate)
            {
                SelectedItemsCount = Items.Count(groupedTreeMultiItemViewModel => groupedTreeMultiItemViewModel.IsSelected == true);
            }

            UpdateParentItem(batchUpdate);
        }
    }
}
