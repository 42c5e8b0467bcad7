/*
 * Groups what is needed to display one property: formatters for its caption, description,
 * category, value, value description, color, font style, icon and progress, flags choosing how the
 * value is rendered, template keys and a resources path. Merge combines another descriptor with
 * this one.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;

namespace Com.Torsatra.ServiceManager.BaseUI.Property
{
    public interface IPropertyDescriptor
    {
        ITextPropertyFormatter DescriptionFormatter { get; }

        ITextPropertyFormatter DisplayTextFormatter { get; }

        /// <summary>
        /// Produces category text from the context alone, unlike the value formatters, which also
        /// receive the value.
        /// </summary>
        IOrderedCategoryTextPropertyFormatter OrderedCategoryTextFormatter { get; }

        IValuePropertyFormatter<object> ValueFormatter { get; }

        IValuePropertyFormatter<string> ValueDescriptionFormatter { get; }

        bool IsValueDescriptionHtml { get; }

        IValuePropertyFormatter<Color?> ColorFormatter { get; }

        IValuePropertyFormatter<FontStyle?> FontStyleFormatter { get; }

        IValuePropertyFormatter<Image> IconFormatter { get; }

        bool IsRightIcon { get; }

        IValuePropertyFormatter<ProgressValue> ProgressValueFormatter { get; }

        bool IsMemo { get; }

        bool IsHtml { get; }

        bool IsSparkline { get; }

        string ValueTemplateKey { get; }

        string ValueDescriptionTemplateKey { get; }

        string ResourcesPath { get; }

        void Merge(IPropertyDescriptor propertyDescriptor);
    }
}
