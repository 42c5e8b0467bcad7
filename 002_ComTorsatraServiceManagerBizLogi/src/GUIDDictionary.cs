/*
 * Dictionary from BLBaseGUID to string that also keeps its own id and the server it came from, and
 * uses both only for error logging. Every generic, non-generic and read-only dictionary member
 * forwards to one inner Dictionary except the indexer. The indexer turns a BLGUID key into a plain
 * BLBaseGUID before reading or writing, and on a missing key it logs an error and returns
 * ErrorString text instead of throwing. The three constructors start empty, copy another instance,
 * or wrap a caller's dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public class GUIDDictionary : IDictionary<BLBaseGUID, string>, IDictionary, IReadOnlyDictionary<BLBaseGUID, string>
    {
        private readonly string dictionaryId;
        private readonly IServer source;
        private readonly Dictionary<BLBaseGUID, string> dictionary;

        public GUIDDictionary(IServer source, string dictionaryId)
        {
            dictionary = new Dictionary<BLBaseGUID, string>();
            
            this.dictionaryId = dictionaryId;
            this.source = source;
        }

        /// <summary>
        /// Copies the entries into a new inner dictionary, so later changes to either instance stay
        /// separate; the source server is carried over, while the id is the new one.
        /// </summary>
        public GUIDDictionary(string dictionaryId, GUIDDictionary guidDictionary)
        {
            dictionary = new Dictionary<BLBaseGUID, string>(guidDictionary);
            source = guidDictionary.source;

            this.dictionaryId = dictionaryId;
        }

        /// <summary>
        /// Keeps the passed dictionary itself, so changes made through either reference are seen by
        /// both.
        /// </summary>
        public GUIDDictionary(IServer source, string dictionaryId, Dictionary<BLBaseGUID, string> dictionary)
        {            
            this.dictionaryId = dictionaryId;
            this.source = source;
            this.dictionary = dictionary;
        }

        /// <summary>
        /// Uses the key as given, without the BLGUID conversion the indexer applies, and throws on
        /// a duplicate key as Dictionary.Add does.
        /// </summary>
        public void Add(BLBaseGUID key, string value)
        {
            dictionary.Add(key, value);
        }

        public bool ContainsKey(BLBaseGUID key)
        {
            return dictionary.ContainsKey(key);
        }

        /// <summary>
        /// Keys and Values are live views of the inner dictionary.
        /// </summary>
        public ICollection<BLBaseGUID> Keys => dictionary.Keys;
        IEnumerable<BLBaseGUID> IReadOnlyDictionary<BLBaseGUID, string>.Keys => dictionary.Keys;

        public bool Remove(BLBaseGUID key)
        {
            return dictionary.Remove(key);
        }

        /// <summary>
        /// Both TryGetValue forms are reachable only through an interface cast, and they look up
        /// the key without conversion.
        /// </summary>
        bool IDictionary<BLBaseGUID, string>.TryGetValue(BLBaseGUID key, out string value)
        {
            return dictionary.TryGetValue(key, out value);
        }

        bool IReadOnlyDictionary<BLBaseGUID, string>.TryGetValue(BLBaseGUID key, out string value)
        {
            return dictionary.TryGetValue(key, out value);
        }

        public ICollection<string> Values => dictionary.Values;
        IEnumerable<string> IReadOnlyDictionary<BLBaseGUID, string>.Values => dictionary.Values;

        public string this[BLBaseGUID key]
        {
            get
            {
                if (key is BLGUID)
                {
                    key = new BLBaseGUID(key);
                }

                // A missing key does not throw KeyNotFoundException; the caller gets ErrorString
                // text instead, so use ContainsKey or TryGetValue to tell a miss from a stored
                // value.
                if (!ContainsKey(key))
                {
                    Logger.Instance.GetLog(AppConstants.LogName_Main).error($"Unknown key '{key}' in the dictionary '{dictionaryId}. source = '{source.ServerName}'");
                    return new ErrorString().ToString();
                }

                return dictionary[key];
            }
            set
            {
                // Applies the same conversion as the getter, so reads and writes use the same kind
                // of key.
                if (key is BLGUID)
                {
                    key = new BLBaseGUID(key);
                }
                dictionary[key] = value;
            }
        }

        void ICollection<KeyValuePair<BLBaseGUID, string>>.Add(KeyValuePair<BLBaseGUID, string> item)
        {
            ((ICollection<KeyValuePair<BLBaseGUID, string>>)dictionary).Add(item);
        }

        void ICollection<KeyValuePair<BLBaseGUID, string>>.Clear()
        {
            ((ICollection<KeyValuePair<BLBaseGUID, string>>)dictionary).Clear();
        }

        bool ICollection<KeyValuePair<BLBaseGUID, string>>.Contains(KeyValuePair<BLBaseGUID, string> item)
        {
            return ((ICollection<KeyValuePair<BLBaseGUID, string>>)dictionary).Contains(item);
        }

        void ICollection<KeyValuePair<BLBaseGUID, string>>.CopyTo(KeyValuePair<BLBaseGUID, string>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<BLBaseGUID, string>>)dictionary).CopyTo(array, arrayIndex);
        }

        int ICollection<KeyValuePair<BLBaseGUID, string>>.Count => ((ICollection<KeyValuePair<BLBaseGUID, string>>)dictionary).Count;

        bool ICollection<KeyValuePair<BLBaseGUID, string>>.IsReadOnly =>
            ((ICollection<KeyValuePair<BLBaseGUID, string>>)dictionary).IsReadOnly;

        bool ICollection<KeyValuePair<BLBaseGUID, string>>.Remove(KeyValuePair<BLBaseGUID, string> item)
        {
            return ((ICollection<KeyValuePair<BLBaseGUID, string>>)dictionary).Remove(item);
        }

        IEnumerator<KeyValuePair<BLBaseGUID, string>> IEnumerable<KeyValuePair<BLBaseGUID, string>>.GetEnumerator()
        {
            return ((IEnumerable<KeyValuePair<BLBaseGUID, string>>)dictionary).GetEnumerator();
        }

        /// <summary>
        /// Routes through the typed indexer, so it shares the key conversion and the missing-key
        /// behaviour; a key or value of another type makes the cast throw InvalidCastException.
        /// </summary>
        object IDictionary.this[object key]
        {
            get => this[(BLBaseGUID) key];
            set => this[(BLBaseGUID) key] = (string) value;
        }

        /// <summary>
        /// Unlike the indexer, the non-generic Add, Contains and Remove go straight to the inner
        /// dictionary, which checks argument types itself.
        /// </summary>
        void IDictionary.Add(object key, object value)
        {
            ((IDictionary)dictionary).Add(key, value);
        }

        void IDictionary.Clear()
        {
            ((IDictionary)dictionary).Clear();
        }

        bool IDictionary.Contains(object key)
        {
            return ((IDictionary)dictionary).Contains(key);
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return ((IDictionary)dictionary).GetEnumerator();
        }

        bool IDictionary.IsFixedSize => ((IDictionary)dictionary).IsFixedSize;

        bool IDictionary.IsReadOnly => ((IDictionary)dictionary).IsReadOnly;

        ICollection IDictionary.Keys => ((IDictionary)dictionary).Keys;

        void IDictionary.Remove(object key)
        {
            ((IDictionary)dictionary).Remove(key);
        }

        ICollection IDictionary.Values => ((IDictionary)dictionary).Values;

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)dictionary).CopyTo(array, index);
        }

        /// <summary>
        /// Implements the Count of ICollection and of the read-only dictionary;
        /// ICollection&lt;KeyValuePair&gt; has its own explicit Count over the same inner
        /// dictionary.
        /// </summary>
        public int Count => ((ICollection)dictionary).Count;

        bool ICollection.IsSynchronized => ((ICollection)dictionary).IsSynchronized;

        object ICollection.SyncRoot => ((ICollection)dictionary).SyncRoot;

        /// <summary>
        /// Non-generic enumeration uses the IDictionary enumerator, so it yields DictionaryEntry
        /// items rather than KeyValuePair.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IDictionary)dictionary).GetEnumerator();
        }
    }
}
