/*
 * Answers whether a property descriptor's ColorFormatter yields a color for the cell, so a binding
 * can tell colored cells apart from plain ones.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class HasColorFormatterConverter : HasValueFormatterConverter<System.Drawing.Color?>
    {
        protected override Com.Torsatra.ServiceManager.BaseUI.Formatters.IValuePropertyFormatter<System.Drawing.Color?> GetFormatter(Com.Torsatra.ServiceManager.BaseUI.Property.IPropertyDescriptor propertyDescriptor)
        {
            return propertyDescriptor.ColorFormatter;
        }
    }
}
