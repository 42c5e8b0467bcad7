/*
 * Flat three-state selector with an Items collection built from a key-to-caption map and a
 * SelectedItems collection of items whose state is true or null. Init rebuilds both. SetStates
 * applies a per-key bool? map and GetStates returns a new one. UnselectAllCommand and
 * SaveSelectedItemsCommand both end in SaveSelectedItems, which rebuilds SelectedItems and raises
 * SelectedStatesChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesSelector
{
    public class ThreeStatesSelectorViewModel<TKey> : BaseValidateViewModel, IThreeStatesItemsListViewModel<ThreeStatesItemViewModel<TKey>>
    {
        public event Action<IReadOnlyDictionary<TKey,bool?>> SelectedStatesChanged;

        public ThreeStatesSelectorViewModel()
        {
            UnselectAllCommand = new DelegateCommand(UnselectAll);

            Items = new ObservableCollection<ThreeStatesItemViewModel<TKey>>();
            SelectedItems = new ObservableCollection<ThreeStatesItemViewModel<TKey>>();
            SaveSelectedItemsCommand = new DelegateCommand(SaveSelectedItems);
        }

        public System.Windows.Input.ICommand UnselectAllCommand { get; }

        public System.Windows.Input.ICommand SaveSelectedItemsCommand { get; }

        public ObservableCollection<ThreeStatesItemViewModel<TKey>> Items { get; }

        public ObservableCollection<ThreeStatesItemViewModel<TKey>> SelectedItems { get; }

        private void UnselectAll()
        {
            foreach (var item in Items)
            {
                item.Unselect();
            }

            // The event is raised once, after every item has been unselected, with the resulting
            // states.
            SaveSelectedItems();
        }

        public void SetStates(IReadOnlyDictionary<TKey,bool?> states)
        {
            // SetStates rebuilds SelectedItems from scratch but raises no SelectedStatesChanged.
            SelectedItems.Clear();
            foreach (var item in Items)
            {
                // Each item key needs an entry in states, or the lookup fails.
                item.Select(ConvertFromState(states[item.Key]));
                AddSelectedItem(item);
            }
        }

        public IReadOnlyDictionary<TKey, bool?> GetStates()
        {
            Dictionary<TKey, bool?> states = new Dictionary<TKey, bool?>();;
            foreach (var item in Items)
            {
                bool? state = ConvertToState(item.IsSelected);
                // A duplicate key among Items makes Add throw.
                states.Add(item.Key, state);
            }

            return states;
        }

        /// <summary>
        /// Stored true stays true, false becomes null (indeterminate) and null becomes false.
        /// </summary>
        private static bool? ConvertFromState(bool? state)
        {
            if (state.HasValue)
            {
                return state.Value ? (bool?) true : null;
            }

            return false;
        }

        /// <summary>
        /// Reverses ConvertFromState: an item shown as null reports false, and one shown as false
        /// reports null.
        /// </summary>
        private static bool? ConvertToState(bool? checkState)
        {
            if (checkState.HasValue)
            {
                return checkState.Value ? (bool?) true : null;
            }

            return false;
        }

        public void Init(IReadOnlyDictionary<TKey, string> dictionary)
        {
            // SelectedItems is cleared along with Items so it never keeps items from a previous
            // dictionary.
            SelectedItems.Clear();
            Items.Clear();
            foreach (var pair in dictionary)
            {
                Items.Add(new ThreeStatesItemViewModel<TKey>(pair.Key, pair.Value));
            }
        }

        private void SaveSelectedItems()
        {
            SelectedItems.Clear();
            foreach (var item in Items)
            {
                AddSelectedItem(item);
            }

            OnSelectedItemsChanged();
        }

        private void AddSelectedItem(ThreeStatesItemViewModel<TKey> item)
        {
            // Keeps true and null (indeterminate) items and skips only false; for states {a: true,
            // b: null, c: false} the list holds a and b.
            if (item.IsSelected != true && item.IsSelected != null)
            {
                return;
            }

            SelectedItems.Add(item);
        }

        private void OnSelectedItemsChanged()
        {
            SelectedStatesChanged?.Invoke(GetStates());
        }
    }
}
