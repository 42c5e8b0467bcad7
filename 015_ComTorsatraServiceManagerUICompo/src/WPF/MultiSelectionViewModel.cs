/*
 * List view model with multi-selection. SelectedItems holds the chosen items, and insert and
 * delete commands edit the inherited Items while keeping a selection where possible. Any change to
 * Items or SelectedItems re-evaluates both commands through CheckCommands. Insert places a
 * CreateItem result relative to the last selected item and selects it. Delete removes every
 * selected item and selects a neighbour. AddItems replaces the whole list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    public abstract class MultiSelectionViewModel<T> : SelectionViewModel<T>
        where T : BaseViewModel
    {
        private ObservableCollection<T> selectedItems;

        /// <summary>
        /// Subclasses supply the item that InsertItemCommand adds.
        /// </summary>
        protected abstract T CreateItem();

        protected MultiSelectionViewModel()
        {
            InsertItemCommand = new DelegateCommand(InsertItem, InsertItemEnabled);
            DeleteSelectedItemsCommand = new DelegateCommand(DeleteSelectedItems, EnableDeleteSelectedItems);
            SelectedItems = new ObservableCollection<T>();
            // SelectedItems is changed in place by Add and Clear, which raise no PropertyChanged,
            // so this handler keeps the commands' enabled state in step.
            SelectedItems.CollectionChanged += OnSelectedItemsCollectionChanged;
        }

        public DelegateCommand InsertItemCommand { get; }

        public DelegateCommand DeleteSelectedItemsCommand { get; }

        public ObservableCollection<T> SelectedItems
        {
            get { return selectedItems; }
            private set { SetPropertyValue(ref selectedItems, value); }
        }

        /// <summary>
        /// Called both by the base Items handler and by the selection handler, so changes to either
        /// refresh both commands.
        /// </summary>
        protected override void CheckCommands()
        {
            InsertItemCommand.RaiseCanExecuteChanged();
            DeleteSelectedItemsCommand.RaiseCanExecuteChanged();
        }

        private void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CheckCommands();
        }

        protected virtual void InsertItem()
        {
            // T is a BaseViewModel, a reference type, so default(T) is null.
            var selectedItem = default(T);
            if (SelectedItems.Any())
            {
                // Last follows the order in which items were added to SelectedItems, not list
                // order.
                selectedItem = SelectedItems.Last();
            }

            var newItem = CreateItem();

            if (Items.Any())
            {
                if (selectedItem == null)
                {
                    selectedItem = Items.First();
                }

                // When nothing is selected, the anchor falls back to the first list item.
                Items.Insert(selectedItem, newItem);
            }
            else
            {
                Items.Add(newItem);
            }

            // SelectItem clears the old selection, so after an insert only the new item is
            // selected.
            SelectItem(newItem);
        }

        protected virtual bool InsertItemEnabled()
        {
            return true;
        }

        protected void SelectItem(T item)
        {
            // Clear and Add each raise CollectionChanged, so commands are refreshed twice.
            SelectedItems.Clear();
            SelectedItems.Add(item);
        }

        /// <summary>
        /// Replaces the whole list. Each item takes this view model's IsReadOnly, and the first
        /// item, if any, becomes selected.
        /// </summary>
        public void AddItems(IReadOnlyList<T> items)
        {
            if (items == null) throw new System.ArgumentNullException(nameof(items));

            // The selection is cleared before Items so it never refers to items that have left the
            // list.
            SelectedItems.Clear();
            Items.Clear();

            foreach (var item in items)
            {
                // IsReadOnly is copied once when the item is added; later changes here are not
                // passed on.
                item.IsReadOnly = IsReadOnly;
                Items.Add(item);
            }

            if (Items.Any())
            {
                SelectedItems.Add(Items.First());
            }
        }

        protected virtual void DeleteSelectedItems()
        {
            // The replacement must be found before removal, because it depends on where the
            // selected items sit in Items.
            var selectedItem = GetSelectedItemAfterDelete(SelectedItems);

            SelectedItems.ToList().ForEach(item => Items.Remove(item));
            SelectedItems.Clear();

            // Example: for Items A,B,C,D with B and C selected, A comes before B, so Items becomes
            // A,D with A selected. With A and D selected the helper returns null, so the fallback
            // selects B, now first.
            if (selectedItem != null)
            {
                SelectedItems.Add(selectedItem);
            }
            else
            {
                if (Items.Any())
                {
                    SelectedItems.Add(Items.First());
                }
            }
        }

        /// <summary>
        /// Prefers the item before the first selected one, else the item after the last. Returns
        /// null when the selection touches both ends. First and last follow list order, not
        /// selection order. A non-empty selection is required, which EnableDeleteSelectedItems checks
        /// for the command.
        /// </summary>
        private T GetSelectedItemAfterDelete(IReadOnlyList<T> selectedItems)
        {
            // Sorting by IndexOf makes first and last follow list positions; each IndexOf is a
            // linear scan.
            var orderedSelectedItems = selectedItems.OrderBy(item => Items.IndexOf(item)).ToList();
            var firstSelectedItem = orderedSelectedItems.First();
            if (!Items.IsFirst(firstSelectedItem))
            {
                return Items.PrevItem(firstSelectedItem);
            }

            var lastSelectedItem = orderedSelectedItems.Last();
            if (!Items.IsLast(lastSelectedItem))
            {
                return Items.NextItem(lastSelectedItem);
            }

            return null;
        }

        protected virtual bool EnableDeleteSelectedItems()
        {
            return Items.Count > 0 && SelectedItems.Any();
        }

        protected IReadOnlyList<int> GetSelectedIndexes()
        {
            // Indexes follow SelectedItems order, unsorted; an item not in Items gives -1.
            return SelectedItems.Select(item => Items.IndexOf(item)).ToList();
        }
    }
}
