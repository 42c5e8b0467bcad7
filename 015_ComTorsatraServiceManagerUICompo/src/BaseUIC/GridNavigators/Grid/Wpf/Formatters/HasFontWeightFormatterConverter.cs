/*
 * Answers whether a property descriptor's FontStyleFormatter yields a font style, giving a binding
 * a boolean for deciding whether to apply a weight.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class HasFontWeightFormatterConverter : HasValueFormatterConverter<System.Drawing.FontStyle?>
    {
        protected override Com.Torsatra.ServiceManager.BaseUI.Formatters.IValuePropertyFormatter<System.Drawing.FontStyle?> GetFormatter(Com.Torsatra.ServiceManager.BaseUI.Property.IPropertyDescriptor propertyDescriptor)
        {
            return propertyDescriptor.FontStyleFormatter;
        }
    }
}
