/*
 * Abstract description of one property's display and editing settings: a flat set of flags,
 * numbers, strings and attribute objects that subclasses fill through protected setters, so
 * outside code can only read them. Besides these settings, every subclass must supply reading and
 * writing the property on a given object, a related type through GetInnerProperty, and lookup of
 * attributes by type.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public abstract class DescWrapper
    {
        public int CategoryOrder { get; protected set; }
        public int ColumnVisibleWidth { get; protected set; }
        public int GroupBy { get; protected set; }
        public int MaxInputLength { get; protected set; }
        public int MinInputLength { get; protected set; }
        public bool HasCategory { get; protected set; }
        public bool IsShowAsMemo { get; protected set; }
        public bool IsMinMax { get; protected set; }
        public bool IsMin { get; protected set; }
        public bool IsRecordCount { get; protected set; }
        public bool IsShowLink { get; protected set; }
        public bool ShowLinkForFacesAdmin { get; protected set; }
        public bool IsDisplayed { get; protected set; }
        public bool HasDescriptionText { get; protected set; }
        public bool IsSummaryGroup { get; protected set; }
        public bool AllowTotalSummary { get; protected set; }
        public bool IsASCII { get; protected set; }
        public bool IsSplitter { get; protected set; }
        public bool IsRequired { get; protected set; }
        public bool IsDefaultHidden { get; protected set; }
        public bool IsHiddenInCard { get; protected set; }
        public bool IsSingleRecordCurrency { get; protected set; }
        public bool HasEditMask { get; protected set; }
        public bool IsGroupBy { get; protected set; }
        public bool Sorted { get; protected set; }
        public bool IsOldTimeSpanFormat { get; protected set; }
        public bool IsMargin { get; protected set; }
        public bool IsInPlaceValidation { get; protected set; }
        public bool IsHeaderBold { get; protected set; }
        public bool IsBrowsable { get; protected set; }
        public bool IsReadOnly { get; protected set; }
        public bool AllowSort { get; protected set; }
        public bool AllowMerge { get; protected set; }
        public bool IsFromValueRequired { get; protected set; }
        /// <summary>
        /// Nullable, so a third state can be held besides ascending (true) and descending (false).
        /// </summary>
        public bool? SortedByAscending { get; protected set; }
        public int SortIndex { get; protected set; }
        public string UploadFilterDataText { get; protected set; }
        public string Name { get; protected set; }
        public string DisplayFormat { get; protected set; }
        public string SplitterName { get; protected set; }
        public string DescriptionText { get; protected set; }
        public string DisplayName { get; protected set; }
        public string RightText { get; protected set; }
        public string ShowLinkKey { get; protected set; }
        public string CategoryName { get; protected set; }
        /// <summary>
        /// These attribute objects are kept whole rather than split into separate fields, so
        /// readers get every value they carry, such as both Min and Max of a MinMaxAttribute.
        /// </summary>
        public MinMaxAttribute MinMax { get; protected set; }
        public MinAttribute Min { get; protected set; }
        public EditMaskKeys EditMask { get; protected set; }
        public SummaryAttribute Summary { get; protected set; }
        public NullTextAttribute NullText { get; protected set; }
        public Type PropertyType { get; protected set; }
        public string RegEx { get; protected set; }
        public string ErrorText { get; protected set; }
        public bool FarAlignment { get; protected set; }
        public bool IsToggleSwitch { get; protected set; }

        /// <summary>
        /// GetValue and SetValue take the owning object as an argument instead of holding one, so a
        /// single wrapper can be used with many instances.
        /// </summary>
        public abstract object GetValue(object obj);
        public abstract void SetValue(object obj, object value);
        public abstract Type GetInnerProperty();
        /// <summary>
        /// HasAttribute and GetAttribute reach attributes that have no dedicated property here; the
        /// constraint limits T to Attribute types.
        /// </summary>
        public abstract bool HasAttribute<T>() where T : Attribute;
        public abstract T GetAttribute<T>() where T : Attribute;
    }
}
