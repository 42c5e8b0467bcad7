/*
 * Single-selection list view model. SelectedItem holds one item of the inherited Items and drives
 * delete, move-up and move-down commands, whose enabled state refreshes when the selection or the
 * list changes. Delete picks a neighbour to select next, moves reorder Items and reselect the
 * moved item, and AddItems replaces the list and selects its first entry.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    public abstract class SingleSelectionViewModel<T> : SelectionViewModel<T>
        where T: BaseViewModel
    {
        private T selectedItem;
        protected SingleSelectionViewModel()
        {
            DeleteSelectedItemCommand = new DelegateCommand(DeleteSelectedItem, EnableDeleteSelectedItem);
            MoveItemUpCommand = new DelegateCommand(MoveItemUp, EnableMoveItemUp);
            MoveItemDownCommand = new DelegateCommand(MoveItemDown, EnableMoveItemDown);
        }

        public DelegateCommand DeleteSelectedItemCommand { get; }

        public DelegateCommand MoveItemUpCommand { get; }

        public DelegateCommand MoveItemDownCommand { get; }

        public T SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // Commands refresh only on a real selection change; list changes refresh them
                // through the base handler.
                if (SetPropertyValue(ref selectedItem, value))
                {
                    CheckCommands();
                }
            }
        }

        protected override void CheckCommands()
        {
            DeleteSelectedItemCommand.RaiseCanExecuteChanged();
            MoveItemDownCommand.RaiseCanExecuteChanged();
            MoveItemUpCommand.RaiseCanExecuteChanged();
        }

        private void DeleteSelectedItem()
        {
            // The replacement is chosen before removal. Example: in A,B,C, deleting C selects B,
            // deleting A selects B, and in a one-item list the selection becomes null.
            var selectedItem = GetSelectedItemAfterDelete(SelectedItem);
            Items.Remove(SelectedItem);
            SelectedItem = selectedItem;
        }

        private bool EnableDeleteSelectedItem()
        {
            return Items.Count > 0 && SelectedItem != null;
        }

        private T GetSelectedItemAfterDelete(T selectedItem)
        {
            if (Items.Count == 1) return null;

            if (Items.IsLast(selectedItem)) return Items.PrevItem(selectedItem);

            return Items.NextItem(selectedItem);
        }

        public void AddItems(IReadOnlyList<T> items)
        {
            if (items == null || !items.Any())
            {
                // Unlike the multi-selection version, an empty list here throws rather than
                // clearing.
                throw new TorsatraException("items cant be empty or null");
            }

            // The selection is cleared first so SelectedItem never points at a removed item while
            // the list is rebuilt.
            SelectedItem = null;

            Items.Clear();
            foreach (var item in items)
            {
                Items.Add(item);
            }

            SelectedItem = Items.First();
        }

        private void MoveItemUp()
        {
            var selectedElem = SelectedItem;
            Items.MoveUp(selectedElem);
            // Reassigning the same item is equal in SetPropertyValue, so it raises no
            // PropertyChanged.
            SelectedItem = selectedElem;
        }

        private void MoveItemDown()
        {
            var selectedElem = SelectedItem;
            Items.MoveDown(selectedElem);
            SelectedItem = selectedElem;
        }

        private bool EnableMoveItemDown()
        {
            return Items.Count > 1 && !Items.IsLast(SelectedItem);
        }

        private bool EnableMoveItemUp()
        {
            return Items.Count > 1 && !Items.IsFirst(SelectedItem);
        }
    }
}
