/*
 * Supplies value wrappers, selectors, formatting helpers and property metadata. ReportValue<T>
 * wraps one comparable value so that ordering, equality and hashing all follow that value.
 * PropDescWrapper reads a property's attributes once, in its constructor, and keeps them as flags
 * and settings. SingleSelector picks one key from a dictionary. TreeMultiSelector flattens a tree
 * of groups and keyed leaves into a flat list and keeps the chosen subset, and the three-state
 * selector maps combo items to nullable check states by key. TimeSpanFormatProvider and
 * ValidityData prepare durations and edit masks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Utils;
namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Equality, ordering and the hash code all go through Value, so two wrappers holding equal
    /// values compare as 0 and hash alike.
    /// </summary>
    public class ReportValue<T> : IReportValue, IComparable, IComparable<ReportValue<T>>, IEquatable<ReportValue<T>> where T : IComparable
    {
        /// <summary>
        /// The constructor is protected, so instances come only from derived types.
        /// </summary>
        protected ReportValue(T value)
        {
            Value = value;
        }
        public T Value { get; }
        object IReportValue.Value => Value;
        public int CompareTo(object obj)
        {
            var value = obj as ReportValue<T>;
            // Another ReportValue<T> compares by Value. Anything else, including null, falls back
            // to an ordinal comparison of the ToString results, in which a non-null string sorts
            // after null.
            return value != null ? CompareTo(value) : string.Compare(ToString(), obj?.ToString(), StringComparison.Ordinal);
        }
        public int CompareTo(ReportValue<T> other)
        {
            return Value.CompareTo(other.Value);
        }
        public bool Equals(ReportValue<T> other)
        {
            return Value.Equals(other.Value);
        }
        public override int GetHashCode()
        {
            // A null Value hashes to 0 instead of throwing.
            return Value == null ? 0 : Value.GetHashCode();
        }
    }
    /// <summary>
    /// Holds one selected key out of a dictionary of keys and display values; the setter throws for
    /// any key absent from the dictionary.
    /// </summary>
    public class SingleSelector<T, V> : ISingleSelector, IBaseSingleSelector, ICloneable
    {
        protected T selectedId;
        protected IDictionary<T, V> dictionary;
        protected SingleSelector()
        { }
        public SingleSelector(IDictionary<T, V> dictionary)
        {
            this.dictionary = dictionary;
            // With no explicit choice, the key of the first dictionary entry is selected.
            SelectedId = dictionary.GetFirstElement().Key;
        }
        public SingleSelector(IDictionary<T, V> dictionary, T selectedId)
        {
            this.dictionary = dictionary;
            SelectedId = selectedId;
        }
        public T SelectedId
        {
            get { return selectedId; }
            set
            {
                selectedId = value;
                // Any id not found in the dictionary raises a plain Exception naming that id.
                if (!dictionary.ContainsKey(selectedId)) throw new Exception("unknown selectedId: " + selectedId);
            }
        }
        /// <summary>
        /// Each read returns a fresh copy, so changes to the returned dictionary do not reach the
        /// selector.
        /// </summary>
        IDictionary ISingleSelector.Dictionary => new Dictionary<T, V>(dictionary);
        /// <summary>
        /// Casts the incoming object to T; a value of another type throws InvalidCastException.
        /// </summary>
        object IBaseSingleSelector.SelectedId { get { return SelectedId; } set { SelectedId = (T)value; } }
        /// <summary>
        /// Derived selectors override this to return their own type. Clone then overwrites the
        /// fields, so the constructor arguments here only need to pass the setter check.
        /// </summary>
        protected virtual SingleSelector<T, V> Create()
        {
            return new SingleSelector<T, V>(dictionary, selectedId);
        }
        public virtual object Clone()
        {
            var clone = Create();
            // The fields are set directly, bypassing the SelectedId check, and the clone shares
            // the same dictionary instance rather than a copy.
            clone.dictionary = dictionary;
            clone.selectedId = selectedId;
            return clone;
        }
        public override string ToString()
        {
            // Shows the display value of the selected key, or an empty string when the selected id
            // is null.
            return selectedId == null ? string.Empty : dictionary[selectedId].ToString();
        }
    }
    /// <summary>
    /// Formats TimeSpan arguments in composite formatting. GetFormat returns this object for
    /// ICustomFormatter, which is what makes string.Format pass arguments to Format.
    /// </summary>
    public class TimeSpanFormatProvider : IFormatProvider, ICustomFormatter
    {
        private readonly bool oldFormat;
        /// <summary>
        /// The old layout shows days, hours and minutes and drops seconds: 1 day 2 h 30 min 15 s
        /// becomes "1d : 02h : 30m".
        /// </summary>
        private const string OLD_FORMAT = "{0:N0}d : {1:00}h : {2:00}m";
        private const string TIME_FORMAT = "{0:N0}:{1:00}:{2:00}";
        private const string MINUTE_FORMAT = "{0:N0}:{1:00}";
        public TimeSpanFormatProvider(bool oldFormat)
        {
            this.oldFormat = oldFormat;
        }
        public object GetFormat(System.Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }
            else
            {
                return null;
            }
        }
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // The format string from the call site is ignored, and only the oldFormat flag picks
            // the layout. Non-TimeSpan arguments return null, so the default formatting applies to
            // them.
            if (arg is System.TimeSpan timeSpan)
            {
                if (oldFormat)
                {
                    return string.Format(OLD_FORMAT, timeSpan.Days, timeSpan.Hours, timeSpan.Minutes);
                }
                // A zero span shows as empty text, but only in the new layout; the old layout
                // prints "0d : 00h : 00m".
                if (timeSpan == System.TimeSpan.Zero)
                {
                    return string.Empty;
                }
                // The whole hours include the days, so 1 day 2 h 30 min 15 s gives 26 and prints
                // "26:30:15". Under an hour, 45 s prints "0:45" and 5 min 3 s prints "5:03".
                var totalHours = (int)timeSpan.TotalHours;
                if (totalHours == 0)
                {
                    return string.Format(MINUTE_FORMAT, timeSpan.Minutes, timeSpan.Seconds);
                }
                return string.Format(TIME_FORMAT, totalHours, timeSpan.Minutes, timeSpan.Seconds);
            }
            else
            {
                return null;
            }
        }
    }
    /// <summary>
    /// Holds an input mask, its length and whether the mask is a regular expression.
    /// </summary>
    public class ValidityData
    {
        private const string REGEX_BEGIN = "^";
        private const string REGEX_END = "$";
        private const string REGEX_BEGIN_EXT = "^(?! )";
        private const string REGEX_END_EXT = "(?<! )$";
        private readonly bool regEx;
        private readonly string regExpMask;
        private readonly int length;
        /// <summary>
        /// For a regular-expression mask the anchors are stripped, so the stored mask is the bare
        /// pattern.
        /// </summary>
        public ValidityData(string mask, int length)
        {
            regEx = true;
            // The extended anchors must be removed first: "^(?! )abc(?<! )$" becomes "abc".
            // Removing the plain "^" and "$" first would leave "(?! )abc(?<! )", because the
            // extended forms would no longer match.
            mask = RemovePrefix(mask, REGEX_BEGIN_EXT);
            mask = RemovePostfix(mask, REGEX_END_EXT);
            mask = RemovePrefix(mask, REGEX_BEGIN);
            mask = RemovePostfix(mask, REGEX_END);
            regExpMask = mask;
            this.length = length;
        }
        /// <summary>
        /// For a non-regex mask RegEx stays false and the length comes from the mask text: "000"
        /// gives 4 and "00;0" gives 3.
        /// </summary>
        public ValidityData(string mask)
        {
            regExpMask = mask;
            if (mask.Contains(";"))
            {
                length = mask.Length - 1;
            }
            else
            {
                length = mask.Length + 1;
            }
        }
        public bool RegEx => regEx;
        public string RegExpMask => regExpMask;
        public int Length => length;
        /// <summary>
        /// Adds only the missing anchors: "abc" becomes "^abc$", "^abc$" stays unchanged, and
        /// "^abc" gets just the trailing "$".
        /// </summary>
        public static string AddBeginAndEndSymbols(string s)
        {
            if (!s.StartsWith(REGEX_BEGIN))
            {
                s = REGEX_BEGIN + s;
            }
            if (!s.EndsWith(REGEX_END))
            {
                s += REGEX_END;
            }
            return s;
        }
        /// <summary>
        /// Removes a single occurrence only, so "^^a" with the prefix "^" yields "^a".
        /// </summary>
        private string RemovePrefix(string mask, string prefix)
        {
            if (mask.StartsWith(prefix))
            {
                return mask.Substring(prefix.Length);
            }
            return mask;
        }
        private string RemovePostfix(string mask, string postfix)
        {
            if (mask.EndsWith(postfix))
            {
                return mask.Substring(0, mask.Length - postfix.Length);
            }
            return mask;
        }
    }
    /// <summary>
    /// Adapts a PropertyDescriptor to DescWrapper and caches every attribute-driven setting once,
    /// in the constructor. Reads and writes of the value go straight through the descriptor.
    /// </summary>
    public class PropDescWrapper : DescWrapper
    {
        public PropDescWrapper(PropertyDescriptor propDesc, PropertyInfo propertyInfo = null)
        {
            PropDesc = propDesc;
            PropertyInfo = propertyInfo;
            Name = propDesc.Name;
            Init();
        }
        private void Init()
        {
            HasCategory = this.HasAttribute<OrderedCategoryAttribute>();
            IsShowAsMemo = this.HasAttribute<MemoStringAttribute>();
            IsMinMax = this.HasAttribute<MinMaxAttribute>();
            IsMin = this.HasAttribute<MinAttribute>();
            MinMax = this.GetAttribute<MinMaxAttribute>();
            Min = this.GetAttribute<MinAttribute>();
            IsRecordCount = this.HasAttribute<RecordCountAttribute>();
            IsShowLink = this.HasAttribute<ShowLinkButtonAttribute>();
            IsDisplayed = this.HasAttribute<DisplayTextAttribute>();
            HasDescriptionText = this.HasAttribute<DescriptionTextAttribute>();
            HasEditMask = this.HasAttribute<EditMaskStringAttribute>();
            Summary = this.GetAttribute<SummaryAttribute>();
            NullText = this.GetAttribute<NullTextAttribute>();
            IsASCII = this.HasAttribute<ASCIIAttribute>();
            IsSplitter = this.HasAttribute<SplitterFieldAttribute>();
            IsRequired = this.HasAttribute<RequiredAttribute>();
            IsDefaultHidden = this.HasAttribute<DefaultHiddenAttribute>();
            IsHiddenInCard = this.HasAttribute<HideInCard>();
            IsSingleRecordCurrency = this.HasAttribute<RowCurrencyColumnAttribute>();
            IsBrowsable = PropDesc.IsBrowsable;
            IsReadOnly = PropDesc.IsReadOnly;
            PropertyType = PropDesc.PropertyType;
            // Sorting is allowed when no AllowSortAttribute is present; otherwise its Allow value
            // decides.
            AllowSort = !this.HasAttribute<AllowSortAttribute>() || this.GetAttribute<AllowSortAttribute>().Allow;
            AllowMerge = this.HasAttribute<AllowMergeAttribute>();
            IsFromValueRequired = this.HasAttribute<FromValueRequired>();
            IsGroupBy = this.HasAttribute<GroupByAttribute>();
            IsHeaderBold = this.HasAttribute<BoldColumnHeaderAttribute>();
            FarAlignment = this.HasAttribute<FarAlignmentAttribute>();
            // Absent attributes fall back to defaults here and below: category order 0, width 0,
            // group level -1, sort index -1 and null strings.
            var oca = this.GetAttribute<OrderedCategoryAttribute>();
            CategoryOrder = oca?.Order ?? 0;
            CategoryName = oca?.Name;
            var cwa = this.GetAttribute<ColumnWidthAttribute>();
            ColumnVisibleWidth = cwa?.Width ?? 0;
            var scba = this.GetAttribute<ShowLinkButtonAttribute>();
            ShowLinkKey = scba?.LinkKey;
            ShowLinkForFacesAdmin = scba != null && scba.ShowLinkForFacesAdmin;
            var dta = this.GetAttribute<DisplayTextAttribute>();
            // With RightTextLocation set, the caption becomes a single space and the text moves to
            // RightText. Without the attribute, the property name is used as the caption.
            DisplayName = GetDisplayName(dta);
            RightText = GetRightText(dta);
            var dga = this.GetAttribute<DescriptionTextAttribute>();
            // Without a DescriptionTextAttribute the description repeats DisplayName, which may be
            // the single-space caption.
            DescriptionText = dga == null ? DisplayName : dga.ToString();
            var emsa = this.GetAttribute<EditMaskStringAttribute>();
            EditMask = emsa?.Mask ?? EditMaskKeys.Unknown;
            var sgfa = this.GetAttribute<SummaryGroupFormatAttribute>();
            string sgf = sgfa == null ? string.Empty : sgfa.Format;
            // A property counts as a summary group only when the attribute supplies a non-empty
            // format string.
            IsSummaryGroup = sgf != string.Empty;
            var dtssa = this.GetAttribute<DisableTotalSummaryAttribute>();
            // Total summaries stay allowed unless the attribute is present with Disabled set.
            AllowTotalSummary = dtssa == null || !dtssa.Disabled;
            var sfa = this.GetAttribute<SplitterFieldAttribute>();
            SplitterName = sfa?.Name;
            var dfsa = this.GetAttribute<DisplayFormatStringAttribute>();
            DisplayFormat = dfsa?.FormatString;
            var gba = this.GetAttribute<GroupByAttribute>();
            GroupBy = gba?.Level ?? -1;
            var sa = this.GetAttribute<SortAttribute>();
            Sorted = sa != null;
            // Null when no SortAttribute is present.
            SortedByAscending = sa?.ByAscending;
            SortIndex = sa?.Index ?? -1;
            IsOldTimeSpanFormat = this.HasAttribute<OldTimeSpanFormatAttribute>();
            IsMargin = this.HasAttribute<MarginAttribute>();
            IsInPlaceValidation = this.HasAttribute<InPlaceValidationAttribute>();
            var utfdta = this.GetAttribute<UploadFilterDataTextAttribute>();
            UploadFilterDataText = utfdta?.Caption;
            IsToggleSwitch = this.HasAttribute<ToggleSwitchAttribute>();
        }
        public PropertyDescriptor PropDesc { get; }
        public PropertyInfo PropertyInfo { get; }
        public override object GetValue(object obj)
        {
            return PropDesc.GetValue(obj);
        }
        public override void SetValue(object obj, object value)
        {
            PropDesc.SetValue(obj, value);
        }
        public override System.Type GetInnerProperty()
        {
            return GetInnerType(PropertyType);
        }
        /// <summary>
        /// For IReportValue types the type of the public instance Value property is returned, so
        /// ReportValue&lt;decimal&gt; gives decimal. The explicit IReportValue.Value is non-public
        /// and is not matched. Any other type goes to GetUnderlyingType.
        /// </summary>
        public static System.Type GetInnerType(System.Type propertyType)
        {
            if (typeof(IReportValue).IsAssignableFrom(propertyType))
            {
                var property = propertyType.GetProperty("Value", BindingFlags.Public | BindingFlags.Instance);
                if (property != null)
                {
                    return property.PropertyType;
                }
            }
            return propertyType.GetUnderlyingType();
        }
        private string GetDisplayName(DisplayTextAttribute attr)
        {
            if (attr == null)
            {
                return PropDesc.Name;
            }
            if (attr.RightTextLocation)
            {
                return " ";
            }
            return attr.ToString();
        }
        private static string GetRightText(DisplayTextAttribute attr)
        {
            if (attr == null || !attr.RightTextLocation)
            {
                return string.Empty;
            }
            return attr.ToString();
        }
        public override bool HasAttribute<T>()
        {
            return PropDesc.Attributes[typeof(T)] != null;
        }
        public override T GetAttribute<T>()
        {
            // Casting through object lets the Attribute that the collection returns come back as
            // the generic T.
            return (T)(object)PropDesc.Attributes[typeof(T)];
        }
    }
}
namespace Com.Torsatra.ServiceManager.BaseUI.TreeItems
{
    /// <summary>
    /// A grouping node whose children can be further groups or keyed leaves; the one-argument
    /// constructor starts with an empty child list.
    /// </summary>
    public class GroupTreeItem : TreeItem
    {
        public GroupTreeItem(string value) : this(value, new List<TreeItem>())
        { }
        public GroupTreeItem(string value, List<TreeItem> items) : base(value)
        {
            Items = items;
        }
        public List<TreeItem> Items { get; }
    }
    public abstract class TreeItem
    {
        protected TreeItem(string value)
        {
            Value = value;
        }
        public string Value { get; }
    }
    /// <summary>
    /// Keeps the tree of groups and keyed items, a flat list of every keyed leaf, and the currently
    /// selected leaves. Derived classes supply the tree through Init and implement Clone.
    /// </summary>
    public abstract class TreeMultiSelector<T> : ITreeMultiSelector, IBaseMultiSelector, ICloneable
    {
        private readonly List<KeyTreeItem<T>> allItems;
        private readonly List<KeyTreeItem<T>> selectedItems;
        private List<TreeItem> items;
        protected TreeMultiSelector()
        {
            items = new List<TreeItem>();
            allItems = new List<KeyTreeItem<T>>();
            selectedItems = new List<KeyTreeItem<T>>();
        }
        /// <summary>
        /// Replaces the tree but appends the leaves to allItems without clearing it, then selects
        /// every leaf by default.
        /// </summary>
        protected void Init(List<TreeItem> items, bool selectAll = true)
        {
            this.items = items;
            AddAllItems(items);
            if (selectAll)
            {
                SelectAll();
            }
        }
        /// <summary>
        /// Walks the tree depth-first: leaves are added in tree order and groups recurse. Any other
        /// TreeItem, including a KeyTreeItem with a different key type, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void AddAllItems(List<TreeItem> treeItems)
        {
            foreach (var treeItem in treeItems)
            {
                switch (treeItem)
                {
                    case KeyTreeItem<T> keyTreeItem:
                        allItems.Add(keyTreeItem);
                        continue;
                    case GroupTreeItem groupTreeItem:
                        AddAllItems(groupTreeItem.Items);
                        continue;
                    default:
                        throw new System.ArgumentOutOfRangeException(nameof(treeItem));
                }
            }
        }
        public void SelectAll()
        {
            SelectItems(allItems);
        }
        public List<T> GetSelectedIds()
        {
            return selectedItems.Select(item => item.Key).ToList();
        }
        /// <summary>
        /// Null or empty input leaves the current selection unchanged, whereas SelectItems clears
        /// it on empty input. Unknown ids are dropped unless checkIds is set, and the result
        /// follows allItems order: keys [1,2,3] with ids [3,9,1] select items 1 and 3.
        /// </summary>
        private void SetSelectedIds(IReadOnlyList<T> ids, bool checkIds = false)
        {
            if (ids == null || !ids.Any())
            {
                return;
            }
            var allIds = allItems.Select(item => item.Key).ToList();
            if (checkIds)
            {
                CheckIds(allIds, ids);
            }
            var checkedIds = ids.Where(item => allIds.Contains(item));
            var items = allItems.Where(item => checkedIds.Contains(item.Key)).ToList();
            SelectItems(items);
        }
        private static void CheckIds(IReadOnlyList<T> allIds, IReadOnlyList<T> ids)
        {
            foreach (var id in ids)
            {
                if (!allIds.Contains(id))
                {
                    throw new TorsatraException($"Unknown id: {id}");
                }
            }
        }
        /// <summary>
        /// Null or empty input clears the selection. Otherwise the selection becomes those given
        /// items that are also in allItems, matched by reference, since neither TreeItem nor
        /// KeyTreeItem overrides Equals.
        /// </summary>
        private void SelectItems(IReadOnlyList<KeyTreeItem<T>> items, bool checkItems = false)
        {
            if (items == null || items.Count == 0)
            {
                selectedItems.Clear();
                return;
            }
            if (checkItems)
            {
                CheckItems(allItems, items);
            }
            var checkedItems = items.Where(item => allItems.Contains(item));
            selectedItems.Clear();
            selectedItems.AddRange(checkedItems);
        }
        private static void CheckItems(IReadOnlyList<KeyTreeItem<T>> allItems, IEnumerable<KeyTreeItem<T>> items)
        {
            foreach (var item in items)
            {
                if (!allItems.Contains(item))
                {
                    throw new TorsatraException($"Unknown item: {item}");
                }
            }
        }
        public abstract object Clone();
        IReadOnlyList<TreeItem> ITreeMultiSelector.Items => items;
        /// <summary>
        /// The setter casts each element to T, and a mismatched element throws
        /// InvalidCastException.
        /// </summary>
        IReadOnlyList<object> ITreeMultiSelector.SelectedKeys { get => GetSelectedIds().Cast<object>().ToList(); set => SetSelectedIds(value.Cast<T>().ToList()); }
        IList IBaseMultiSelector.GetSelectedIds() => GetSelectedIds();
        void IBaseMultiSelector.SetSelectedIds(IEnumerable ids)
        {
            if (ids == null)
            {
                // A null argument is rejected with a NullReferenceException naming the parameter.
                throw new System.NullReferenceException(nameof(ids));
            }
            var values = ids.Cast<T>().ToList();
            SetSelectedIds(values);
        }
        bool IBaseMultiSelector.IsSelectedAll()
        {
            // True when both lists hold the same leaves. With no leaves at all, both counts are 0
            // and this returns true.
            return allItems.Count == selectedItems.Count && allItems.All(item => selectedItems.Contains(item));
        }
    }
    /// <summary>
    /// A leaf that carries a typed key next to its display text; the explicit members expose both
    /// to non-generic callers.
    /// </summary>
    public class KeyTreeItem<TKey> : TreeItem, IKeyTreeItem
    {
        public KeyTreeItem(TKey key, string value) : base(value)
        {
            Key = key;
        }
        public TKey Key { get; }
        string IKeyTreeItem.Value => Value;
        object IKeyTreeItem.Key => Key;
    }
}
namespace Com.Torsatra.ServiceManager.BaseUI.ThreeState
{
    /// <summary>
    /// Wraps a three-state grouped selector whose items are ComboDictionaryItem&lt;T&gt;, and
    /// translates between those items and their plain T keys.
    /// </summary>
    public class ThreeStateGroupedComboItemsMultiSelector<T, V> : IThreeStateGroupedMultiSelector, IBaseMultiSelector, ICloneable
    {
        private ThreeStateGroupedMultiSelector<ComboDictionaryItem<T>, V> threeStateGroupedMultiSelector;
        public ThreeStateGroupedComboItemsMultiSelector()
        {
            threeStateGroupedMultiSelector = new ThreeStateGroupedMultiSelector<ComboDictionaryItem<T>, V>();
        }
        protected void Init(Dictionary<V, IReadOnlyList<ComboDictionaryItem<T>>> categoriesDictionary)
        {
            threeStateGroupedMultiSelector.Init(categoriesDictionary);
        }
        /// <summary>
        /// Maps each item back to its Key; two items sharing a key make ToDictionary throw
        /// ArgumentException.
        /// </summary>
        public IReadOnlyDictionary<T, bool?> States => threeStateGroupedMultiSelector.States.ToDictionary(pair => pair.Key.Key, pair => pair.Value);
        private IEnumerable<ComboDictionaryItem<T>> GetAllItems()
        {
            return threeStateGroupedMultiSelector.GetAllItems();
        }
        /// <summary>
        /// Null or empty input is ignored. Keys are resolved to the wrapped items by Key, and pairs
        /// whose key matches no item are dropped before the states reach the inner selector.
        /// </summary>
        public void SetStates(IReadOnlyCollection<KeyValuePair<T, bool?>> states)
        {
            if (states == null || !states.Any())
            {
                return;
            }
            // Building this lookup throws ArgumentException if two items share a Key.
            var allItems = GetAllItems().ToDictionary(item => item.Key);
            IReadOnlyDictionary<ComboDictionaryItem<T>, bool?> items = states.Where(pair => allItems.ContainsKey(pair.Key)).ToDictionary(pair => allItems[pair.Key], pair => pair.Value);
            threeStateGroupedMultiSelector.SelectItems(items);
        }
        IReadOnlyDictionary<object, IReadOnlyList<object>> IThreeStateGroupedMultiSelector.Dictionary => ((IThreeStateGroupedMultiSelector)threeStateGroupedMultiSelector).Dictionary;
        IReadOnlyDictionary<object, bool?> IThreeStateGroupedMultiSelector.States { get => ((IThreeStateGroupedMultiSelector)threeStateGroupedMultiSelector).States; set => ((IThreeStateGroupedMultiSelector)threeStateGroupedMultiSelector).States = value; }
        /// <summary>
        /// Expects KeyValuePair&lt;T, bool?&gt; elements, the same shape that GetSelectedIds
        /// returns, so a value that was read can be written back.
        /// </summary>
        void IBaseMultiSelector.SetSelectedIds(IEnumerable keys)
        {
            var values = keys.Cast<KeyValuePair<T, bool?>>().ToList();
            SetStates(values);
        }
        IList IBaseMultiSelector.GetSelectedIds()
        {
            return States.ToList();
        }
        bool IBaseMultiSelector.IsSelectedAll()
        {
            return ((IBaseMultiSelector)threeStateGroupedMultiSelector).IsSelectedAll();
        }
        /// <summary>
        /// Create and CopyTo are virtual, so a derived type can return its own type and copy its
        /// own fields.
        /// </summary>
        public object Clone()
        {
            var clone = Create();
            CopyTo(clone);
            return clone;
        }
        protected virtual ThreeStateGroupedComboItemsMultiSelector<T, V> Create()
        {
            return new ThreeStateGroupedComboItemsMultiSelector<T, V>();
        }
        protected virtual void CopyTo(ThreeStateGroupedComboItemsMultiSelector<T, V> selector)
        {
            // Replaces the fresh inner selector made by the constructor with the result of this
            // inner selector's Clone.
            selector.threeStateGroupedMultiSelector = (ThreeStateGroupedMultiSelector<ComboDictionaryItem<T>, V>)threeStateGroupedMultiSelector.Clone();
        }
    }
}
