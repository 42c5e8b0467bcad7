/*
 * Passes whatever a property descriptor's ValueFormatter produces for the cell to the binding
 * unchanged; null stays null.
 */
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class ValueFormatterConverter : FormatterConverter<object>
    {
        protected override IValuePropertyFormatter<object> GetFormatter(IPropertyDescriptor propertyDescriptor)
        {
            return propertyDescriptor.ValueFormatter;
        }
    }
}
