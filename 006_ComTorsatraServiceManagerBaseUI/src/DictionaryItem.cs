/*
 * Immutable key and label pair. Equality and hashing use both parts, while ordering and ToString
 * use only the label.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class DictionaryItem<T, V> : IDictionaryItem, IComparable, IComparable<DictionaryItem<T, V>> where V : IComparable<V>
    {
        private readonly T key;
        private readonly V value;

        public DictionaryItem(T key, V value)
        {
            this.key = key;
            this.value = value;
        }

        public T Key => key;
        public V Value => value;

        /// <summary>
        /// Requires the exact same runtime type, so a subclass instance never equals a base
        /// instance with the same key and label. A null key or label throws NullReferenceException
        /// here.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            if (obj == this)
            {
                return true;
            }

            var operationType = (DictionaryItem<T, V>)obj;
            if (key.Equals(operationType.key) && value.Equals(operationType.value))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// XOR of the two hashes keeps equal items hashing alike. Swapped key and label values also
        /// collide.
        /// </summary>
        public override int GetHashCode()
        {
            return key.GetHashCode() ^ value.GetHashCode();
        }

        /// <summary>
        /// The cast throws InvalidCastException for any other type and passes null on as null.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((DictionaryItem<T, V>)obj);
        }

        public override string ToString()
        {
            return value.ToString();
        }

        object IDictionaryItem.Key => key;
        object IDictionaryItem.Value => value;

        /// <summary>
        /// Orders by label only, so two items with different keys but the same label compare as 0
        /// while not being Equal.
        /// </summary>
        public int CompareTo(DictionaryItem<T, V> other)
        {
            return value.CompareTo(other.value);
        }
    }
}
