/*
 * Declares attributes that tag report properties or classes. Every one except
 * ReportWithSingleCurrencyAttribute applies only to properties. The marker attributes carry no
 * data and matter only by their presence, while SummaryAttribute, NullTextAttribute and
 * FormatterAttribute each carry one value. PropDescWrapper in DataModel.cs reads several of them
 * from the property descriptor's attribute collection and turns them into settings such as
 * IsSingleRecordCurrency and AllowMerge.
 */
using System;
namespace Com.Torsatra.ServiceManager.BaseUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SummaryAttribute : Attribute
    {
        private readonly SummaryType summaryType;
        /// <summary>
        /// Without an argument the summary kind falls back to SummaryType.Sum.
        /// </summary>
        public SummaryAttribute() : this(SummaryType.Sum)
        {
        }
        public SummaryAttribute(SummaryType summaryType)
        {
            this.summaryType = summaryType;
        }
        public SummaryType SummaryType => summaryType;
    }
    [AttributeUsage(AttributeTargets.Property)]
    public class NullTextAttribute : Attribute
    {
        private readonly string text;
        public NullTextAttribute(string text)
        {
            this.text = text;
        }
        public string Text => text;
    }
    [AttributeUsage(AttributeTargets.Class)]
    public class ReportWithSingleCurrencyAttribute : Attribute
    {
    }
    [AttributeUsage(AttributeTargets.Property)]
    public class RowCurrencyColumnAttribute : Attribute
    {
    }
    [AttributeUsage(AttributeTargets.Property)]
    public class FromValueRequired : Attribute
    {
    }
    [AttributeUsage(AttributeTargets.Property)]
    public class AllowMergeAttribute : Attribute
    {
    }
    [AttributeUsage(AttributeTargets.Property)]
    public class FarAlignmentAttribute : Attribute
    {
    }
    [AttributeUsage(AttributeTargets.Property)]
    public class ToggleSwitchAttribute : Attribute
    {
    }
    [AttributeUsage(AttributeTargets.Property)]
    public class FormatterAttribute : Attribute
    {
        /// <summary>
        /// The type is stored as given, with no check on what it derives from.
        /// </summary>
        public FormatterAttribute(Type formatterType)
        {
            FormatterType = formatterType;
        }
        public Type FormatterType { get; }
    }
}
