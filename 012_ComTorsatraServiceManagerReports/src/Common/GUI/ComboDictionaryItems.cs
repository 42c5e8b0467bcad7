/*
 * Holds a fixed copy of keyed combo items plus a selected key that must name one of them.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.General;

using DevExpress.Mvvm;


namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    public class ComboDictionaryItems<T>
    {
        private readonly IDictionary<T, ComboDictionaryItem<T>> itemsDictionary;

        private T selectedKey = default;

        public ComboDictionaryItems(IDictionary<T, ComboDictionaryItem<T>> items, T selectedDictionaryItem)
        {
            // The dictionary is copied, so later changes to the caller's dictionary do not reach
            // this object.
            itemsDictionary = new Dictionary<T, ComboDictionaryItem<T>>(items);
            SelectedKey = selectedDictionaryItem;

        }

        /// <summary>
        /// A new list is built on every read.
        /// </summary>
        public IReadOnlyList<ComboDictionaryItem<T>> Items => itemsDictionary.Values.ToList();

        /// <summary>
        /// T is unconstrained, so the key is boxed to test for null. For a value-type T the test
        /// always passes and the key is looked up.
        /// </summary>
        public ComboDictionaryItem<T> SelectedItem => ((object)SelectedKey != null)  ? itemsDictionary[SelectedKey] : null;


        public T SelectedKey
        {
            get { return selectedKey; }
            set
            {
                // Null is allowed and means no selection. For a value-type T, default(T) must
                // itself be a key or the constructor throws.
                if (value != null && !itemsDictionary.ContainsKey(value))
                {
                    throw new TorsatraException("Items don't contain item: " + value);
                }
                selectedKey = value;
            }
        }
    }

}
