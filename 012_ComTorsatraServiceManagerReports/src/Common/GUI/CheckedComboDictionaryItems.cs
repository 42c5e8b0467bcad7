/*
 * Holds a keyed set of ComboDictionaryItem entries plus a list of checked keys for a multi-select
 * combo. The constructors build the key-to-item dictionary from either raw key/caption pairs or
 * ready-made items. They then set the initial selection to every key, to none, or to a given key
 * list. The selection is stored as keys only: SelectedItems resolves them back to items through
 * FindItem, and the SelectedAll and SelectedOneOrMoreItems checks compare the key list against the
 * dictionary. The setters replace the whole selection rather than editing it.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    internal class CheckedComboDictionaryItems<T>
    {
        /// <summary>
        /// One entry per key; a duplicate key in any constructor's input makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private readonly IDictionary<T, ComboDictionaryItem<T>> itemsDictionary;
        /// <summary>
        /// Checked keys in the order they were supplied; unlike the SelectedKeys setter, the
        /// constructors that take a key list do not check these keys against itemsDictionary.
        /// </summary>
        private readonly List<T> selectedItems;

        public CheckedComboDictionaryItems(IDictionary<T, string> items, bool selectAll)
        {
            itemsDictionary = new Dictionary<T, ComboDictionaryItem<T>>();
            foreach(var pair in items)
            {
                T key = pair.Key;
                itemsDictionary.Add(key, new ComboDictionaryItem<T>(key, pair.Value));
            }

            // With selectAll true, every input key is checked; with false, nothing starts checked.
            selectedItems = selectAll ? new List<T>(items.Keys) : new List<T>();
        }
        
        public CheckedComboDictionaryItems(IEnumerable<KeyValuePair<T, string>> items, IEnumerable<T> selectedItems)
        {
            itemsDictionary = new Dictionary<T, ComboDictionaryItem<T>>();
            foreach(var pair in items)
            {
                T key = pair.Key;
                itemsDictionary.Add(key, new ComboDictionaryItem<T>(key, pair.Value));
            }

            // A null selectedItems makes the List constructor throw here, whereas the item-based
            // overload below treats null as an empty selection.
            this.selectedItems = new List<T>(selectedItems);
        }
        
        public CheckedComboDictionaryItems(IEnumerable<ComboDictionaryItem<T>> items, bool selectAll)
        {
            itemsDictionary = new Dictionary<T, ComboDictionaryItem<T>>();
            foreach(var comboDicItem in items)
            {
                itemsDictionary.Add(comboDicItem.Key, comboDicItem);
            }

            this.selectedItems = selectAll ? new List<T>(itemsDictionary.Keys) : new List<T>();
        }
        
        public CheckedComboDictionaryItems(IEnumerable<ComboDictionaryItem<T>> items, IEnumerable<T> selectedItems)
        {
            itemsDictionary = new Dictionary<T, ComboDictionaryItem<T>>();
            foreach(var comboDicItem in items)
            {
                itemsDictionary.Add(comboDicItem.Key, comboDicItem);
            }

            this.selectedItems = selectedItems != null ? new List<T>(selectedItems) : new List<T>();
        }

        public ICollection<ComboDictionaryItem<T>> Items 
        {
            get { return itemsDictionary.Values; }
        }

        public IReadOnlyList<T> SelectedKeys
        {
            // A read-only wrapper over the live list, so callers see later selection changes but
            // cannot modify the list through it.
            get { return selectedItems.AsReadOnly(); }
            set
            {
                this.selectedItems.Clear();
                if(value != null)
                    selectedItems.AddRange(value.Where((key) => { return itemsDictionary.ContainsKey(key); } ));
            }
        }

        private ComboDictionaryItem<T> FindItem(T key)
        {
            // Throws ArgumentOutOfRangeException naming the missing key, rather than letting the
            // indexer fail.
            if(!itemsDictionary.ContainsKey(key))
                throw new ArgumentOutOfRangeException("key", 
                    string.Format("Cant find ComboDictionaryItem by key: {0}", key));
            return itemsDictionary[key];
        }

        public ICollection<ComboDictionaryItem<T>> SelectedItems
        {
            get
            {
                List<ComboDictionaryItem<T>> list = new List<ComboDictionaryItem<T>>();
                
                // Follows the order of selectedItems; a selected key with no matching item makes
                // FindItem throw.
                foreach(var key in selectedItems)
                {
                    list.Add(FindItem(key));
                }
                
                return list.AsReadOnly();
            }
        }

        public ComboDictionaryItem<T> this[T key]
        {
            get { return FindItem(key); }
        }

        public bool SelectedAll
        {
            get
            {
                // Every item key must appear in the selection, so an empty dictionary yields true.
                // Each Contains is a linear scan, so the cost grows with the item count times the
                // number of selected keys.
                foreach(T key in itemsDictionary.Keys)
                {
                    if(!selectedItems.Contains(key))
                        return false;
                }

                return true;
            }
            set
            {
                selectedItems.Clear();
                // Setting false clears the selection; setting true checks every key currently in
                // the dictionary.
                if(value)
                    selectedItems.AddRange(itemsDictionary.Keys);
            }
        }

        public bool SelectedAllOrEmpty
        {
            get
            {
                // True when all items or no items are checked: over items {1, 2}, the selections
                // {} and {1, 2} give true, but {1} gives false.
                return SelectedAll || SelectedKeys == null || !SelectedKeys.Any();
            }
        }
        
        public bool SelectedOneOrMoreItems
        {
            get
            {
                // Looks only at selected keys that exist as items, so a selection holding only
                // unknown keys gives false.
                foreach(T key in itemsDictionary.Keys)
                {
                    if(selectedItems.Contains(key))
                        return true; 
                }

                return false;
            }
        }

    }
}
