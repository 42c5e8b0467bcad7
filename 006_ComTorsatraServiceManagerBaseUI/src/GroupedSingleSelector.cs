/*
 * Keeps grouped items and a single selected item, checking each assignment against the items in
 * all groups. Init selects the first item of the first group, while the three-argument constructor
 * selects a given item. The interface members forward to SelectedItem, casting where needed, so
 * they get the same check. Clone shares the dictionary and copies the selected value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class GroupedSingleSelector<T, V> : IBaseSingleSelector, ICloneable, IBaseSingleSelector<T>, IGroupedSingleSelector
    {
        private IReadOnlyDictionary<V, IReadOnlyList<T>> categoriesDictionary;
        private T selectedItem;

        /// <summary>
        /// The dictionary stays null, so Init is needed before any non-null item can be set.
        /// </summary>
        public GroupedSingleSelector()
        {
        }

        public GroupedSingleSelector(IReadOnlyDictionary<V, IReadOnlyList<T>> categoriesDictionary)
        {
            Init(categoriesDictionary);
        }

        public GroupedSingleSelector(IReadOnlyDictionary<V, IReadOnlyList<T>> categoriesDictionary, T selectedItem)
        {
            this.categoriesDictionary = categoriesDictionary;
            SelectedItem = selectedItem;
        }        

        public void Init(IReadOnlyDictionary<V, IReadOnlyList<T>> categoriesDictionary)
        {
            this.categoriesDictionary = categoriesDictionary;
            // First throws InvalidOperationException when the dictionary or its first group is
            // empty; "first" follows dictionary enumeration order.
            SelectedItem = categoriesDictionary.First().Value.First();
        }        
       
        private bool CheckItem(T selectedItem)
        {
            // Uses each group item's Equals against the candidate.
            return GetAllItems().Any(item => item.Equals(selectedItem));
        }

        private void SetSelectedItem(T selectedItem)
        {
            // A null item skips the check, so a reference-typed selection can always be cleared;
            // for a value type T this test is always true, so even default(T) such as 0 must be in
            // the groups.
            if (selectedItem != null && !CheckItem(selectedItem))
            {
                throw new Exception(String.Format("Unknown selected id: {0}", selectedItem));
            }
            this.selectedItem = selectedItem;
        }

        public T SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                SetSelectedItem(value);
            }
        }

        public IEnumerable<T> GetAllItems()
        {
            return categoriesDictionary.SelectMany(category => category.Value);
        }        

        /// <summary>
        /// Casting an object of the wrong type throws before the membership check runs.
        /// </summary>
        object IBaseSingleSelector.SelectedId { get => SelectedItem; set => SelectedItem = (T)value; }

        T IBaseSingleSelector<T>.SelectedId { get => SelectedItem; set => SelectedItem = value; }

        #region IGroupedSingleSelector Members

        IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedSingleSelector.Dictionary => categoriesDictionary.ToDictionary(pair => pair.Key as object, pair => pair.Value.Cast<object>().ToList() as IReadOnlyList<object>);

        object IGroupedSingleSelector.SelectedItem { get => SelectedItem; set => SelectedItem = (T)value; }

        #endregion

        protected virtual GroupedSingleSelector<T, V> Create()
        {
            return new GroupedSingleSelector<T, V>();
        }

        public virtual object Clone()
        {
            var selector = Create();
            selector.categoriesDictionary = categoriesDictionary;
            // Written straight to the field, bypassing SetSelectedItem, because this value was
            // already checked against the same shared dictionary.
            selector.selectedItem = selectedItem;
            return selector;
        }
        public override string ToString()
        {
            // A null selection prints as an empty string.
            return selectedItem?.ToString() ?? string.Empty;
        }
    }
}
