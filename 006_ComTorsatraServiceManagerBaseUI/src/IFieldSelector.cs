/*
 * Field attributes that mark which selector a field uses: a dictionary with sorting,
 * default-selection and null-as-any options; a true/false pair with labels; an operation-type
 * dictionary; a level list; or a fixed collection. Each only stores its constructor arguments for
 * readers to use.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Field)]
    public abstract class SelectorAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class DictionarySelectorAttribute : SelectorAttribute
    {
        /// <summary>
        /// Every option except the id is off by default apart from Sorted. The constructor's
        /// is_enumerable parameter feeds IsEnumerable.
        /// </summary>
        public DictionarySelectorAttribute(string dictionaryId, bool sorted = true, bool selectAllByDefault = false, bool is_enumerable = false, bool synthetic = false, bool useNullAsAny = false)
        {
            DictionaryId = dictionaryId;
            Sorted = sorted;
            SelectAllByDefault = selectAllByDefault;
            IsEnumerable = is_enumerable;
            Synthetic = synthetic;
            UseNullAsAny = useNullAsAny;
        }

        public string DictionaryId { get; }
        public bool Sorted { get; }
        public bool SelectAllByDefault { get; }
        public bool IsEnumerable { get; }
        public bool Synthetic { get; }
        public bool UseNullAsAny { get; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class BooleanSelectorAttribute : SelectorAttribute
    {
        private readonly string trueText;
        private readonly string falseText;

        public BooleanSelectorAttribute(string trueText, string falseText)
        {
            this.trueText = trueText;
            this.falseText = falseText;
        }

        public string TrueText => trueText;

        public string FalseText => falseText;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class OperationTypeSelectorAttribute : DictionarySelectorAttribute
    {
        /// <summary>
        /// Always sorted, with every other dictionary option left at its default.
        /// </summary>
        public OperationTypeSelectorAttribute(string dictionaryId, bool isPlayer) : base(dictionaryId, true)
        {
            IsPlayer = isPlayer;
        }

        public bool IsPlayer { get; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class LevelSelectorAttribute : SelectorAttribute
    {
        private readonly bool includeEmpty;

        /// <summary>
        /// Only stores the flag; what counts as empty is decided by whatever reads it.
        /// </summary>
        public LevelSelectorAttribute(bool includeEmpty)
        {
            this.includeEmpty = includeEmpty;
        }

        public bool IncludeEmpty => includeEmpty;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public abstract class CollectionSelectorAttribute : SelectorAttribute
    {
        /// <summary>
        /// Holds the collection reference given by the subclass.
        /// </summary>
        private readonly ICollection items;

        protected CollectionSelectorAttribute(ICollection items)
        {
            this.items = items;
        }

        public ICollection Items => items;
    }
}
