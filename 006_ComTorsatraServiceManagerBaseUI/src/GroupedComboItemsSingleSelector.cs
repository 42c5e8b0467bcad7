/*
 * Presents a grouped single selector of combo items in terms of the chosen item's key. A key is
 * resolved to the unique item holding it across all groups, and the selected item is read back as
 * its key. All state lives in the wrapped selector. Clone works through overridable Create and
 * CopyTo methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class GroupedComboItemsSingleSelector<T, V> : IBaseSingleSelector, ICloneable, IBaseSingleSelector<T>, IGroupedSingleSelector
    {
        private GroupedSingleSelector<ComboDictionaryItem<T>, V> groupedSingleSelector;
        protected GroupedComboItemsSingleSelector()
        {
            groupedSingleSelector = new GroupedSingleSelector<ComboDictionaryItem<T>, V>();
        }

        public GroupedComboItemsSingleSelector(IReadOnlyDictionary<V, IReadOnlyList<ComboDictionaryItem<T>>> dictionary)
        {
            groupedSingleSelector = new GroupedSingleSelector<ComboDictionaryItem<T>, V>(dictionary);
        }

        public void Init(IReadOnlyDictionary<V, IReadOnlyList<ComboDictionaryItem<T>>> categoriesDictionary)
        {
            groupedSingleSelector.Init(categoriesDictionary);
        }

        private IEnumerable<ComboDictionaryItem<T>> GetAllItems() => groupedSingleSelector.GetAllItems();

        /// <summary>
        /// Matches with Equals on each item key, so a null item key throws NullReferenceException.
        /// </summary>
        protected bool CheckId(T selectedId)=> GetAllItems().Any(id => id.Key.Equals(selectedId));

        protected virtual T GetSelectId()
        {
            // Throws NullReferenceException when no item is selected.
            return SelectedItem.Key;
        }

        protected virtual void SetSelectedId(T selectedId)
        {
            // A null id skips the check. No key equals null, so SingleOrDefault yields null and
            // the selection is cleared. For a value-type T the id is never null, so every id is
            // checked.
            if (selectedId != null && !CheckId(selectedId))
                throw new Exception("Unknown selected id: " + selectedId.ToString());

            // SingleOrDefault throws InvalidOperationException if two items in any groups share
            // the key.
            SelectedItem = GetAllItems().SingleOrDefault(item => item.Key.Equals(selectedId));
        }

        public T SelectedId
        {
            get => GetSelectId();
            set => SetSelectedId(value);
        }

        public ComboDictionaryItem<T> SelectedItem
        {
            get => groupedSingleSelector.SelectedItem;
            set => groupedSingleSelector.SelectedItem = value;
        }

        object IBaseSingleSelector.SelectedId
        {
            get => SelectedId;
            // Casting null to a value-type T throws NullReferenceException, and a wrong type
            // throws InvalidCastException.
            set => SelectedId = (T)value;
        }

        T IBaseSingleSelector<T>.SelectedId
        {
            get => SelectedId;
            set => SelectedId = value;
        }

        IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedSingleSelector.Dictionary => ((IGroupedSingleSelector)groupedSingleSelector).Dictionary;

        object IGroupedSingleSelector.SelectedItem
        {
            get => ((IGroupedSingleSelector)groupedSingleSelector).SelectedItem;
            set => ((IGroupedSingleSelector)groupedSingleSelector).SelectedItem = value;
        }
        
        protected virtual GroupedComboItemsSingleSelector<T, V> Create()
        {
            return new GroupedComboItemsSingleSelector<T, V>();
        }

        public object Clone()
        {
            var selector = Create();
            CopyTo(selector);

            return selector;
        }

        protected virtual void CopyTo(GroupedComboItemsSingleSelector<T, V> selector)
        {
            // Replaces the new instance's blank inner selector with a clone of this one's inner
            // selector.
            selector.groupedSingleSelector = (GroupedSingleSelector<ComboDictionaryItem<T>, V>)groupedSingleSelector.Clone();
        }

        public override string ToString()
        {
            return groupedSingleSelector.ToString();
        }
    }
}
