/*
 * Grouped three-state selector that turns item check states into a per-key bool? map and back.
 * SetStates writes a map into AllItems and GetStates reads a new one out. SaveSelectedItemsCommand
 * and UnselectAll both call SaveSelectedItems, which refreshes the base selection and raises
 * SelectedStatesChanged with a fresh GetStates snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

using DevExpress.Mvvm;


namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesGroupedSelector
{
    public class ThreeStatesGroupedSelectorViewModel<TKey> : BaseGroupedMultiSelectViewModel<TKey>, IThreeStatesItemsListViewModel<TreeMultiItemViewModel<TKey>>
    {
        public event Action<IReadOnlyDictionary<TKey, bool?>> SelectedStatesChanged;

        public ThreeStatesGroupedSelectorViewModel()
        {
            SaveSelectedItemsCommand = new DelegateCommand(SaveSelectedItems);
        }

        public ICommand SaveSelectedItemsCommand { get; }

        public void SetStates(IReadOnlyDictionary<TKey, bool?> states)
        {
            foreach (var item in AllItems)
            {
                // Indexing by item.Key means the map needs an entry for every item.
                item.Select(ConvertFromState(states[item.Key]));
                AddSelectedItem(item);
            }
        }
        public IReadOnlyDictionary<TKey, bool?> GetStates()
        {
            Dictionary<TKey, bool?> states = new Dictionary<TKey, bool?>(); ;
            foreach (TreeMultiItemViewModel<TKey> item in AllItems)
            {
                bool? state = ConvertToState(item.IsSelected);
                // Dictionary.Add throws if two items share a key.
                states.Add(item.Key, state);
            }

            return states;
        }

        /// <summary>
        /// Maps stored true to true, false to null and null to false, so a stored false shows as an
        /// indeterminate check.
        /// </summary>
        private static bool? ConvertFromState(bool? state)
        {
            if (state.HasValue)
            {
                return state.Value ? (bool?)true : null;
            }
            return false;
        }

        /// <summary>
        /// Undoes ConvertFromState: a stored false becomes null on the item, and null here gives
        /// back false, so a set-then-get round trip keeps every value.
        /// </summary>
        private static bool? ConvertToState(bool? checkState)
        {
            if (checkState.HasValue)
            {
                return checkState.Value ? (bool?)true : null;
            }
            return false;
        }

        protected override void UnselectAll()
        {
            // The base unselect runs first so the event raised by SaveSelectedItems carries the
            // cleared states.
            base.UnselectAll();
            SaveSelectedItems();
        }

        private void SaveSelectedItems()
        {
            UpdateSelectedItems();
            OnSelectedStatesChanged();
        }

        private void OnSelectedStatesChanged()
        {
            SelectedStatesChanged?.Invoke(GetStates());
        }
    }
}
