/*
 * Tracks a three-valued state for each item in a set of grouped items. Init stores the group map
 * and sets every item's state to null; SelectItems then overwrites the states of known items only.
 * The object-typed interface members build new dictionaries on each read and cast keys back to T
 * on write. Clone copies the states but shares the group map.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.BaseUI.ThreeState
{
    public class ThreeStateGroupedMultiSelector<T, V> : IThreeStateGroupedMultiSelector, IBaseMultiSelector
    {
        private IDictionary<V, IReadOnlyList<T>> groupedItems;

        private Dictionary<T, bool?> states;

        public void Init(IDictionary<V, IReadOnlyList<T>> groupedItems)
        {
            this.groupedItems = groupedItems;
            // ToDictionary throws if one item appears in more than one group, so items must be
            // unique across all groups.
            this.states = this.GetAllItems().ToDictionary(item => item, item => (bool?)null);
        }

        public IEnumerable<T> GetAllItems()
        {
            // Flattens lazily, so each enumeration reflects the current contents of the stored
            // group map.
            return this.groupedItems.SelectMany(pair => pair.Value);
        }

        public IReadOnlyDictionary<T, bool?> States
        {
            get
            {
                return this.states;
            }
        }

        IReadOnlyDictionary<object, IReadOnlyList<object>> IThreeStateGroupedMultiSelector.Dictionary
        {
            get
            {
                return this.groupedItems.ToDictionary(key => (object)key.Key, key => key.Value.Cast<object>().ToList() as IReadOnlyList<object>);
            }
        }

        public void SelectItems(IReadOnlyCollection<KeyValuePair<T, bool?>> selected)
        {
            foreach (var item in selected)
            {
                // Keys that were not present at Init are ignored rather than added.
                if (this.states.ContainsKey(item.Key))
                {
                    this.states[item.Key] = item.Value;
                }
            }
        }

        IReadOnlyDictionary<object, bool?> IThreeStateGroupedMultiSelector.States
        {
            get
            {
                return this.states.ToDictionary(pair => (object)pair.Key, pair => pair.Value) as IReadOnlyDictionary<object, bool?>;
            }

            set
            {
                // Each key must be a T, or the cast throws.
                this.SelectItems(value.ToDictionary(pair => (T)pair.Key, pair => pair.Value));
            }
        }

        void IBaseMultiSelector.SetSelectedIds(System.Collections.IEnumerable keys)
        {
                this.SelectItems(keys.Cast<KeyValuePair<T, bool?>>().ToList());
        }

        System.Collections.IList IBaseMultiSelector.GetSelectedIds()
        {
            // Returns every item with its state, not just the items whose state is set.
            return this.states.ToList();
        }

        bool IBaseMultiSelector.IsSelectedAll()
        {
            // True when every state is null, including when there are no items.
            return this.states.All(attribute => !attribute.Value.HasValue);
        }

        public object Clone()
        {
            var selector = this.Create();
            this.CopyTo(selector);
            return selector;
        }

        protected virtual ThreeStateGroupedMultiSelector<T, V> Create()
        {
            return new ThreeStateGroupedMultiSelector<T, V>();
        }

        protected virtual void CopyTo(ThreeStateGroupedMultiSelector<T, V> selector)
        {
            selector.groupedItems = this.groupedItems;
            selector.states = this.states == null ? null : new Dictionary<T, bool?>(this.states);
        }
    }
}
