/*
 * Answers whether a property descriptor's ProgressValueFormatter yields a progress value for the
 * cell; ProgressValueFormatterConverter turns that same formatter's value into a brush.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class HasProgressValueFormatterConverter : HasValueFormatterConverter<ProgressValue>
    {
        protected override IValuePropertyFormatter<ProgressValue> GetFormatter(IPropertyDescriptor propertyDescriptor)
        {
            return propertyDescriptor.ProgressValueFormatter;
        }
    }
}
