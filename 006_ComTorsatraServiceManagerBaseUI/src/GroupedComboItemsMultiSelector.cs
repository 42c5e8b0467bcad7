/*
 * Presents a grouped multi-selector of combo items in terms of item keys. Ids are turned into the
 * matching items before selecting, and selected items are turned back into keys. All state lives
 * in the wrapped selector. Clone copies it through the overridable Create and CopyTo pair, so
 * subclasses can return their own type.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class GroupedComboItemsMultiSelector<T, V> : IBaseMultiSelector, ICloneable, IBaseMultiSelector<T>, IGroupedMultiSelector
    {
        private GroupedMultiSelector<ComboDictionaryItem<T>, V> groupedMultiSelector;

        protected GroupedComboItemsMultiSelector()
        {
            groupedMultiSelector = new GroupedMultiSelector<ComboDictionaryItem<T>, V>();
        }

        public GroupedComboItemsMultiSelector(IReadOnlyDictionary<V, IReadOnlyList<ComboDictionaryItem<T>>> categoriesDictionary)
        {
            groupedMultiSelector = new GroupedMultiSelector<ComboDictionaryItem<T>, V>(categoriesDictionary);
        }

        protected void Init(IReadOnlyDictionary<V, IReadOnlyList<ComboDictionaryItem<T>>> categoriesDictionary, bool selectAll = true)
        {
            groupedMultiSelector.Init(categoriesDictionary, selectAll);
        }

        public IReadOnlyDictionary<V, IReadOnlyList<ComboDictionaryItem<T>>> GroupedItems => groupedMultiSelector.GroupedItems;
    
        public IEnumerable<ComboDictionaryItem<T>> GetAllItems() => groupedMultiSelector.GetAllItems();

        /// <summary>
        /// Passes on null when the inner selector reports no selected items, rather than an empty
        /// list.
        /// </summary>
        public List<T> GetSelectedIds()
        {
            var selectedItems = groupedMultiSelector.SelectedItems;

            if (selectedItems == null)
            {
                return null;
            }

            return selectedItems.Select(item => item.Key).ToList();
        }

        /// <summary>
        /// Unknown ids are dropped silently, and a null or empty list leaves the selection as it
        /// was.
        /// </summary>
        public void SetSelectedIds(IReadOnlyList<T> ids)
        {
            SetSelectedIds(ids, false);
        }

        /// <summary>
        /// Unlike SetSelectedIds, this throws TorsatraException for an unknown id.
        /// </summary>
        public void SelectOnlyOneId(T id)
        {
            SetSelectedIds(new[] { id }, true);
        }

        public void SelectAll()
        {
            groupedMultiSelector.SelectAll();
        }

        private static void CheckIds(IReadOnlyList<T> allIds, IReadOnlyList<T> ids)
        {
            foreach (var id in ids)
            {
                if (!allIds.Contains(id))
                {
                    throw new TorsatraException($"Unknown id: {id}");
                }
            }
        }

        /// <summary>
        /// An empty or null list returns early, so this path can never clear the selection.
        /// </summary>
        private void SetSelectedIds(IReadOnlyList<T> ids, bool checkIds)
        {
            if (ids == null || !ids.Any())
            {
                return;
            }

            var allItems = GetAllItems().ToList();
            var allIds = GetAllItems().Select(item => item.Key).ToList();

            if (checkIds)
            {
                CheckIds(allIds, ids);
            }

            // Filters the requested ids to known ones and then picks every item holding such a
            // key. Ids [5,9] over items keyed 5 and 7 select only item 5. An item listed in
            // several groups is picked once per listing.
            var checkedIds = ids.Where(item => allIds.Contains(item));
            var items = allItems.Where(item => checkedIds.Contains(item.Key)).ToList();
            groupedMultiSelector.SelectItems(items, false);
        }

        public bool IsSelectedAll()
        {
            return groupedMultiSelector.IsSelectedAll();
        }

        ICollection<T> IBaseMultiSelector<T>.GetSelectedIds() => GetSelectedIds();

        void IBaseMultiSelector.SetSelectedIds(IEnumerable keys)
        {
            // A null argument throws ArgumentNullException from Cast, and an element that is not a
            // T throws InvalidCastException.
            var ids = keys.Cast<T>().ToList();
            SetSelectedIds(ids);
        }

        IList IBaseMultiSelector.GetSelectedIds() => GetSelectedIds();

        /// <summary>
        /// These members forward to the wrapped selector's non-generic interface, so a value set
        /// here bypasses id filtering.
        /// </summary>
        IReadOnlyList<object> IGroupedMultiSelector.SelectedItems { get => ((IGroupedMultiSelector)groupedMultiSelector).SelectedItems; set => ((IGroupedMultiSelector)groupedMultiSelector).SelectedItems = value; }
        IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedMultiSelector.Dictionary => ((IGroupedMultiSelector)groupedMultiSelector).Dictionary;
   
        public object Clone()
        {
            var selector = Create();
            CopyTo(selector);

            return selector;
        }

        protected virtual GroupedComboItemsMultiSelector<T, V> Create()
        {
            return new GroupedComboItemsMultiSelector<T, V>();
        }

        protected virtual void CopyTo(GroupedComboItemsMultiSelector<T, V> selector)
        {
            // Swaps the blank inner selector of the new instance for a clone of this one's inner
            // selector.
            selector.groupedMultiSelector = (GroupedMultiSelector<ComboDictionaryItem<T>, V>)groupedMultiSelector.Clone();
        }

        public override string ToString()
        {
            return groupedMultiSelector.ToString();
        }
    }
}
