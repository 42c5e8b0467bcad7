/*
 * Two-way lookup between enum items and ids through one read-only dictionary supplied by a
 * subclass. Id-to-enum lookups scan the entries, enum-to-id lookups use the key, and both throw
 * ArgumentOutOfRangeException when nothing matches, so list and dictionary conversions fail as a
 * whole on the first unknown entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.BizLogic;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public abstract class EnumConverter<T, V>
        where T : Enum
    {
        private readonly IReadOnlyDictionary<T, V> enumTypes;

        protected EnumConverter(IReadOnlyDictionary<T, V> enumTypes)
        {
            this.enumTypes = enumTypes;
        }

        public T CreateEnum(V typeId)
        {
            // Linear scan; if several items share an id, the first one in the dictionary's
            // enumeration order wins.
            foreach (KeyValuePair<T, V> pair in this.enumTypes)
            {
                if (pair.Value.Equals(typeId))
                {
                    return pair.Key;
                }
            }

            throw new ArgumentOutOfRangeException(nameof(typeId), $"Cant find {typeof(T).Name} enum item for id: {typeId}");
        }

        public IReadOnlyList<T> CreateEnumList(IReadOnlyList<V> typeIds)
        {
            return typeIds.Select(CreateEnum).ToList();
        }

        public V CreateId(T type)
        {
            // Checking ContainsKey before indexing turns a missing item into
            // ArgumentOutOfRangeException with a message instead of KeyNotFoundException.
            if (this.enumTypes.ContainsKey(type))
            {
                return this.enumTypes[type];
            }

            throw new ArgumentOutOfRangeException(nameof(type), $"Cant find id for {typeof(T).Name} enum item: {type}");
        }

        public IReadOnlyList<V> CreateIdsList(IReadOnlyList<T> types)
        {
            return types.Select(CreateId).ToList();
        }

        public IReadOnlyDictionary<T, string> ConvertDictionary(IDictionary<V, string> dictionary)
        {
            if (dictionary == null || !dictionary.Any())
            {
                throw new TorsatraException("dictionary cant be empty");
            }

            // Every key must map to an enum item; otherwise CreateEnum throws and no dictionary is
            // returned.
            return dictionary.ToDictionary(pair => this.CreateEnum(pair.Key), pair => pair.Value);
        }

        public IReadOnlyDictionary<T, string> ConvertDictionary(IReadOnlyDictionary<V, string> dictionary, IReadOnlyList<T> values)
        {
            if (dictionary == null || !dictionary.Any())
            {
                throw new TorsatraException("dictionary cant be empty");
            }

            if (values == null || !values.Any())
            {
                throw new TorsatraException("values cant be empty");
            }

            // Keeps only keys that are ids of the requested values. Example: with A→1, B→2, values
            // [A] and dictionary {1:x, 2:y}, the result is {A:x}; a value without an id throws in
            // CreateIdsList.
            Dictionary<T, string> result = new Dictionary<T, string>();
            IReadOnlyList<V> idValues = this.CreateIdsList(values);
            foreach (V dictionaryId in dictionary.Keys)
            {
                if (idValues.Any(value => value.Equals(dictionaryId)))
                {
                    T type = this.CreateEnum(dictionaryId);
                    result.Add(type, dictionary[dictionaryId]);
                }
            }

            return result;
        }
    }
}
