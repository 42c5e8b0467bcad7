using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.CheckedListBox
{
    /// <summary>
    /// View model of <see cref="MultiCheckedListBox{T}"/> control.
    /// </summary>
    /// <typeparam name="T">Type of the item's identifier.</typeparam>
    public class SelectedItemsViewModel<T> : BaseViewModel
    {
        /// <summary>
        /// Three states: true when all items are selected, false when none are, null when only some
        /// are.
        /// </summary>
        private bool? allItemsSelected;

        private ObservableCollection<ItemViewModel<T>> items;

        private IReadOnlyList<T> selectedItems;

        /// <summary>
        /// Returns or sets a flag indicating that all items are selected. Set this value to <see langword="null"/> to deselect all items.
        /// </summary>
        public bool? AllItemsSelected
        {
            get => allItemsSelected;
            set
            {
                // SelectItems runs only on a real change, which stops the loop between this setter
                // and SelectedItems from recursing.
                if (SetPropertyValue(ref allItemsSelected, value))
                {
                    SelectItems(value);
                }
            }
        }

        /// <summary>
        /// Returns or sets all items.
        /// </summary>
        public ObservableCollection<ItemViewModel<T>> Items
        {
            get => items;
            set => SetPropertyValue(ref items, value);
        }

        /// <summary>
        /// Returns or sets a collection of selected item identifiers.
        /// </summary>
        public IReadOnlyList<T> SelectedItems
        {
            get => selectedItems;
            set
            {
                if (SetPropertyValue(ref selectedItems, value))
                {
                    // Setting the selection recomputes the all-selected flag; a partial selection
                    // gives null, and SelectItems does nothing for null, so the list is kept.
                    AllItemsSelected = IsAllItemsSelected(value, Items);
                }
            }
        }

        /// <summary>
        /// Returns a collection of key identifiers in the selected items.
        /// </summary>
        /// <returns>A collection of key identifiers in the selected items.</returns>
        public IReadOnlyList<T> GetSelectedItems()
        {
            // A true or false flag returns an empty list, so callers read "no ids" as "no filter",
            // covering both all and none.
            if (AllItemsSelected.HasValue)
            {
                IReadOnlyList<T> result = new List<T>();
                return result;
            }

            return SelectedItems;
        }

        /// <summary>
        /// Sets selected key items to be the given ones.
        /// </summary>
        /// <param name="items">Key items to be set as selected.</param>
        public void SetSelectedItems(IReadOnlyList<T> items)
        {
            // An empty list is taken to mean "everything", matching how GetSelectedItems reports
            // the all-selected state.
            if (items.Any())
            {
                SelectedItems = items;
            }
            else
            {
                AllItemsSelected = true;
            }
        }

        /// <summary>
        /// Selects or deselects all items.
        /// </summary>
        /// <param name="allItemsSelected">Indicates whether to select or deselect all items.</param>
        private void SelectItems(bool? allItemsSelected)
        {
            if (!allItemsSelected.HasValue)
            {
                // Do nothing.
            }
            else if (allItemsSelected.Value)
            {
                // Uses the field, so Items must have been set (for example by Init) before the
                // flag is set to true.
                SelectedItems = items.Select(itemViewModel => itemViewModel.Key).ToList();
            }
            else
            {
                // Deselecting all stores null rather than an empty list; IsAllItemsSelected treats
                // both as false.
                SelectedItems = null;
            }
        }

        private static bool? IsAllItemsSelected(IReadOnlyList<T> selectedItems, IReadOnlyList<ItemViewModel<T>> items)
        {
            if (selectedItems == null || selectedItems.Count == 0)
            {
                return false;
            }

            // Only counts are compared, so duplicate ids or ids that are not among the items can
            // still give true; for example 3 selected ids against 3 items.
            if (selectedItems.Count == items.Count)
            {
                return true;
            }

            return null;
        }

        /// <summary>
        /// Initialize this instance with items.
        /// </summary>
        /// <param name="items">Items.</param>
        public void Init(IReadOnlyDictionary<T, string> items)
        {
            // Every item is created with both flags true, and the flag is then set to true, so a
            // fresh list starts fully selected.
            Items = new ObservableCollection<ItemViewModel<T>>(items.Select(pair => new ItemViewModel<T>(pair.Key, pair.Value, true, true)));
            AllItemsSelected = true;
        }
    }
}
