/*
 * Answers whether a cell has a value description to render as HTML.
 */
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class HasHtmlValueDescriptionFormatterConverter : HasValueFormatterConverter<string>
    {
        protected override IValuePropertyFormatter<string> GetFormatter(IPropertyDescriptor propertyDescriptor)
        {
            // Descriptions not marked as HTML get no formatter, so plain-text descriptions are not
            // treated as HTML.
            if (!propertyDescriptor.IsValueDescriptionHtml)
                return null;
            
            return propertyDescriptor.ValueDescriptionFormatter;
        }
    }
}
