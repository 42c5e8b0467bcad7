/*
 * Maps the font style that a property descriptor's FontStyleFormatter picks for a grid cell to a
 * WPF font weight.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class FontWeightFormatterConverter : FormatterConverter<System.Drawing.FontStyle?>
    {
        protected override Com.Torsatra.ServiceManager.BaseUI.Formatters.IValuePropertyFormatter<System.Drawing.FontStyle?> GetFormatter(Com.Torsatra.ServiceManager.BaseUI.Property.IPropertyDescriptor propertyDescriptor)
        {
            return propertyDescriptor.FontStyleFormatter;
        }

        protected override object ConvertValue(System.Drawing.FontStyle? value)
        {
            // An empty style never gets here through the base Convert, which returns null first;
            // the throw covers direct calls.
            if (!value.HasValue)
                throw new System.ArgumentNullException("value");

            return Com.Torsatra.ServiceManager.UIComponents.WPF.WinFormsToWpfUtils.ConvertFontStyleToFontWeight(value.Value);
        }
    }
}
