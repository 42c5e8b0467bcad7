/*
 * Turns the color that a property descriptor's ColorFormatter picks for a grid cell into a WPF
 * brush.
 */
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class ColorFormatterConverter : FormatterConverter<System.Drawing.Color?>
    {
        protected override IValuePropertyFormatter<System.Drawing.Color?> GetFormatter(IPropertyDescriptor propertyDescriptor)
        {
            return propertyDescriptor.ColorFormatter;
        }

        protected override object ConvertValue(System.Drawing.Color? value)
        {
            // The base Convert already returns null for an empty color, so this throw only guards
            // direct calls.
            if (!value.HasValue)
                throw new System.ArgumentNullException("value");

            return WinFormsToWpfUtils.ConvertColorToBrush(value.Value);
        }
    }
}
