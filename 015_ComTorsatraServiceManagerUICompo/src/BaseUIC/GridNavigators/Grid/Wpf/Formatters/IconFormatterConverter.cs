/*
 * Converts the image that a property descriptor's IconFormatter picks for a grid cell into a WPF
 * image.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class IconFormatterConverter : FormatterConverter<System.Drawing.Image>
    {
        protected override IValuePropertyFormatter<System.Drawing.Image> GetFormatter(IPropertyDescriptor propertyDescriptor)
        {
            return propertyDescriptor.IconFormatter;
        }

        /// <summary>
        /// The base Convert returns null for a null image, so only real images reach the
        /// WinForms-to-WPF conversion.
        /// </summary>
        protected override object ConvertValue(System.Drawing.Image image)
        {
            return WinFormsToWpfUtils.ConvertImage(image);
        }
    }
}
