/*
 * Passes the string from a property descriptor's ValueDescriptionFormatter to the binding
 * unchanged, and a null description stays null.
 */
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class ValueDescriptionFormatterConverter : FormatterConverter<string>
    {
        protected override IValuePropertyFormatter<string> GetFormatter(IPropertyDescriptor propertyDescriptor)
        {
            return propertyDescriptor.ValueDescriptionFormatter;
        }
    }
}
