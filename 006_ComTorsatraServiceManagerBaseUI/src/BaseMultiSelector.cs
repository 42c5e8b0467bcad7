/*
 * Keeps a private copy of a key-to-label dictionary and an ordered list of selected keys, with a
 * cached bracketed summary that ToString returns. Every selection change goes through
 * SetSelectedIds or ClearSelection, which replace the list and rebuild the summary. Until one of
 * them runs, the summary is null. Keys are checked against the dictionary only while it has
 * entries. Init fits an existing selection to a new dictionary, and subclasses supply Clone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public abstract class BaseMultiSelector<T, V> : IMultiSelector, IBaseMultiSelector, ICloneable
    {
        private readonly Dictionary<T, V> dictionary;

        private readonly List<T> selectedIds;

        private string description;

        protected BaseMultiSelector()
        {
            selectedIds = new List<T>();
            dictionary = new Dictionary<T, V>();
        }

        /// <summary>
        /// SetDictionary must run before SelectItems, because the key check uses the copied
        /// dictionary. An unknown key throws TorsatraException.
        /// </summary>
        protected BaseMultiSelector(IReadOnlyDictionary<T, V> dictionary, IReadOnlyList<T> selectedIds) : this()
        {
            SetDictionary(dictionary);
            SelectItems(selectedIds);
        }

        protected BaseMultiSelector(BaseMultiSelector<T, V> selector) : this()
        {
            SetDictionary(selector.Dictionary);
            SelectItems(selector.SelectedIds);
        }

        protected void Init(IReadOnlyDictionary<T, V> dictionary)
        {
            SetDictionary(dictionary);
            SelectItems();
        }

        public IReadOnlyDictionary<T, V> Dictionary => dictionary;

        /// <summary>
        /// Builds a new Dictionary on every access, so edits to the returned object never reach the
        /// selector.
        /// </summary>
        IDictionary IMultiSelector.Dictionary => new Dictionary<T, V>(dictionary);

        public IReadOnlyList<T> SelectedIds => selectedIds.AsReadOnly();

        /// <summary>
        /// Returns the internal list itself rather than the read-only wrapper that SelectedIds
        /// gives.
        /// </summary>
        IList IBaseMultiSelector.GetSelectedIds() => selectedIds;

        void IBaseMultiSelector.SetSelectedIds(IEnumerable keys)
        {
            // A null argument becomes an empty list, which clears the selection. Cast throws
            // InvalidCastException if any element is not a T.
            var ids = keys != null ? keys.Cast<T>().ToList() : null;

            if (ids == null)
            {
                ids = new List<T>();
            }

            SelectItems(ids);
        }

        private void SetDictionary(IReadOnlyDictionary<T, V> dictionary)
        {
            if (dictionary == null)
            {
                throw new ArgumentNullException(nameof(dictionary));
            }

            // Clearing first makes the new entries replace the old ones instead of merging with
            // them.
            this.dictionary.Clear();

            foreach (var pair in dictionary)
            {
                this.dictionary.Add(pair.Key, pair.Value);
            }
        }

        public bool IsSelectedAll()
        {
            // The count test is a quick exit. The key test still matters, because with dictionary
            // {1,2} and selection [1,1] the counts match but key 2 is missing, so the result is
            // false.
            if (selectedIds.Count != dictionary.Count)
            {
                return false;
            }

            return dictionary.Keys.All(key => selectedIds.Contains(key));
        }

        private bool IsDictionaryNotEmpty => dictionary != null && dictionary.Any();

        private void UpdateDescription()
        {
            string description;

            // An empty dictionary also gives "none", even when ids are selected. For example,
            // after ResetAndSelect the summary reads "[none]".
            if ((selectedIds.Count == 0) || !IsDictionaryNotEmpty)
            {
                description = "none";
            }
            else if (IsSelectedAll())
            {
                description = "all";
            }
            else
            {
                // Labels follow selection order. With {1:"A",2:"B",3:"C"} and selection [3,1], the
                // result lists C then A. The lookup cannot miss here, because a non-empty
                // dictionary only admits validated keys.
                description = StringUtils.GetCommaSeparatedString(selectedIds.Select(key => dictionary[key]).ToList());
            }

            this.description = "[" + description + "]";
        }

        public void SelectItems(params T[] keys)
        {
            if (keys == null)
            {
                throw new ArgumentNullException(nameof(keys));
            }

            SelectItems(keys.ToList());
        }

        public void SelectItems(IReadOnlyList<T> keys)
        {
            // With an empty dictionary any keys are accepted unchecked. With a non-empty one, a
            // null list fails in the loop; otherwise it fails in SetSelectedIds.
            if (IsDictionaryNotEmpty)
            {
                foreach (var key in keys)
                {
                    if (!dictionary.ContainsKey(key))
                    {
                        throw new TorsatraException($"Dictionary doesn't contain key: {key}");
                    }
                }
            }

            SetSelectedIds(keys);
        }

        public void SelectItem(T selectedId)
        {
            if (selectedId == null)
            {
                throw new ArgumentNullException(nameof(selectedId));
            }

            SelectItems(selectedId);
        }

        public void SelectAll()
        {
            // Selects every key in the dictionary's enumeration order.
            SetSelectedIds(dictionary.Keys.ToList());
        }

        public void ResetAndSelect(T selectedId)
        {
            if (selectedId == null)
            {
                throw new ArgumentNullException(nameof(selectedId));
            }

            ResetAndSelect(new T[] { selectedId });
        }

        public void ResetAndSelect(IReadOnlyList<T> selectedIds)
        {
            // Empties the dictionary so the ids are stored without validation. IsSelectedAll is
            // then true only for an empty selection.
            dictionary.Clear();
            SetSelectedIds(selectedIds);
        }

        private void SetSelectedIds(IReadOnlyList<T> selectedIds)
        {
            if (selectedIds == null)
            {
                throw new ArgumentNullException(nameof(selectedIds));
            }

            this.selectedIds.Clear();
            this.selectedIds.AddRange(selectedIds);
            UpdateDescription();
        }

        public void ClearSelection()
        {
            selectedIds.Clear();
            UpdateDescription();
        }

        /// <summary>
        /// Used by Init. A prior selection is reduced to the keys the new dictionary still has, or
        /// to nothing if it is empty. With no prior selection and a non-empty dictionary,
        /// everything is selected. Example: selection [2,9] with new keys {1,2} gives [2].
        /// </summary>
        private void SelectItems()
        {
            if (selectedIds.Any())
            {
                IReadOnlyList<T> items = IsDictionaryNotEmpty
                    ? selectedIds.Where(optionId => dictionary.ContainsKey(optionId)).ToList()
                    : new List<T>();
                SelectItems(items);
            }
            else
            {
                if (IsDictionaryNotEmpty)
                {
                    SelectAll();
                }
            }
        }

        public abstract object Clone();

        public override string ToString()
        {
            return description;
        }
    }
}
