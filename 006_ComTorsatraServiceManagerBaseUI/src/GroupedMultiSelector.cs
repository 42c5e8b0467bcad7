/*
 * Keeps items grouped under keys and tracks which of them are selected, as a list in the order the
 * caller supplied. Init stores the grouped dictionary and, by default, selects every item.
 * SelectItems is the one path that changes the selection: it keeps only items found in the groups
 * and can throw on unknown ones instead. The non-generic and object-typed interface members
 * convert to and from T and go through the same path. Clone copies the selection list but shares
 * the grouped dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class GroupedMultiSelector<T, V> : IBaseMultiSelector, ICloneable, IBaseMultiSelector<T>, IGroupedMultiSelector
    {
        private List<T> selectedItems;

        /// <summary>
        /// GroupedItems stays null here, so Init must run before GetAllItems, SelectAll,
        /// IsSelectedAll or a non-empty SelectItems.
        /// </summary>
        public GroupedMultiSelector()
        {
            selectedItems = new List<T>();
        }

        public GroupedMultiSelector(IReadOnlyDictionary<V, IReadOnlyList<T>> categoriesDictionary)
        {
            selectedItems = new List<T>();
            Init(categoriesDictionary);
        }

        public void Init(IReadOnlyDictionary<V, IReadOnlyList<T>> categoriesDictionary, bool selectAll = true)
        {
            GroupedItems = categoriesDictionary;
            if (selectAll)
            {
                SelectAll();
            }
        }

        public IReadOnlyDictionary<V, IReadOnlyList<T>> GroupedItems { get; private set; }

        public IReadOnlyList<T> SelectedItems
        {
            get { return selectedItems; }
        }

        public IEnumerable<T> GetAllItems()
        {
            // Flattens the groups in dictionary enumeration order; an item listed under two keys
            // appears twice.
            return GroupedItems.SelectMany(pair => pair.Value);
        }

        public void SelectAll()
        {
            // Every item passes through SelectItems, so an item found in two groups is selected
            // twice.
            SelectItems(GetAllItems().ToList());
        }

        private bool IsAny()
        {
            return selectedItems.Any();
        }

        public virtual bool IsSelectedAll()
        {
            // IsAny covers the empty case: with no groups All is vacuously true, so without this
            // check an empty selection would count as all.
            return IsAny() && GetAllItems().All(item => selectedItems.Contains(item));
        }

        private static void CheckItems(ICollection<T> allItems, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                if (!allItems.Contains(item))
                {
                    throw new TorsatraException("Unknown item: " + item);
                }
            }
        }

        public void SelectItems(IReadOnlyList<T> items, bool checkItems = false)
        {
            // Null or empty input clears the selection without reading GroupedItems, so this
            // branch works even before Init.
            if (items == null || items.Count == 0)
            {
                selectedItems.Clear();
                return;
            }

            var allItems = GetAllItems().ToList();
            if (checkItems)
            {
                CheckItems(allItems, items);
            }

            // Items not found in the groups are dropped without an error, and the caller's order
            // is kept; with groups {a, b}, input [b, x, a] selects [b, a].
            var selectedIds = items.Where(item => allItems.Contains(item));
            selectedItems.Clear();
            selectedItems.AddRange(selectedIds);
        }

        public override string ToString()
        {
            // No selection prints "[none]" and a full one "[all]"; otherwise the items are joined
            // by StringUtils inside brackets.
            var text = !IsAny() ? "none" : IsSelectedAll() ? "all" : StringUtils.GetCommaSeparatedString(selectedItems);
            return "[" + text + "]";
        }

        public object Clone()
        {
            // Create is virtual so subclasses can clone into their own type; CopyTo then fills in
            // the state.
            var selector = Create();
            CopyTo(selector);
            return selector;
        }

        protected virtual void CopyTo(GroupedMultiSelector<T, V> selector)
        {
            selector.GroupedItems = GroupedItems;
            // A new list, so changing the clone's selection leaves this one untouched, while
            // GroupedItems is shared by both.
            selector.selectedItems = new List<T>(selectedItems);
        }

        protected virtual GroupedMultiSelector<T, V> Create()
        {
            return new GroupedMultiSelector<T, V>();
        }

        #region IBaseMultiSelector<T> Members

        ICollection<T> IBaseMultiSelector<T>.GetSelectedIds()
        {
            // Returns the live list rather than a copy, so changes made through it alter this
            // selection directly.
            return selectedItems;
        }

        void IBaseMultiSelector<T>.SetSelectedIds(IReadOnlyList<T> items)
        {
            SelectItems(items, false);
        }

        void IBaseMultiSelector.SetSelectedIds(System.Collections.IEnumerable items)
        {
            // Cast throws InvalidCastException if any element is not a T.
            var list = items.Cast<T>().ToList();
            SelectItems(list, false);
        }

        System.Collections.IList IBaseMultiSelector.GetSelectedIds()
        {
            return selectedItems;
        }

        #endregion

        #region IGroupedMultiSelector Members

        IReadOnlyList<object> IGroupedMultiSelector.SelectedItems
        {
            // Each read builds a new object list, and each write goes through the same SelectItems
            // filtering.
            get => SelectedItems.Cast<object>().ToList();
            set => SelectItems(value.Cast<T>().ToList());
        }

        /// <summary>
        /// Builds a fresh object-typed copy of the groups on every access, so changes to it don't
        /// reach GroupedItems.
        /// </summary>
        IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedMultiSelector.Dictionary => GroupedItems.ToDictionary(key => key.Key as object, key => key.Value.Cast<object>().ToList() as IReadOnlyList<object>);

        #endregion
    }
}
