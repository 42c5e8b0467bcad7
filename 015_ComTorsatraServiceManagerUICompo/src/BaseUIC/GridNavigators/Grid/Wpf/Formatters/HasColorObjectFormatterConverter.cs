/*
 * Answers whether the object-wide ColorFormatter from the IObjectPropertiesDescriptor yields a
 * color, rather than asking a single property's formatter.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class HasColorObjectFormatterConverter : HasValueObjectFormatterConverter<System.Drawing.Color?>
    {
        protected override Com.Torsatra.ServiceManager.BaseUI.Formatters.IObjectFormatter<System.Drawing.Color?> GetObjectFormatter(Com.Torsatra.ServiceManager.BaseUI.Property.IObjectPropertiesDescriptor objectPropertiesDescriptor)
        {
            return objectPropertiesDescriptor.ColorFormatter;
        }
    }
}
