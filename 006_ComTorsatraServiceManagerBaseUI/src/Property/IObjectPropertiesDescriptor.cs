/*
 * Describes how an object's properties are shown: a lookup of property descriptors by name,
 * object-level display flags and a color formatter for the whole object.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;

namespace Com.Torsatra.ServiceManager.BaseUI.Property
{
    public interface IObjectPropertiesDescriptor
    {
        IPropertyDescriptor GetPropertyDescriptor(string name);

        void SetPropertyDescriptor(string name, IPropertyDescriptor propertyDescriptor);

        bool DoNotCollapseRow { get; }

        bool HighlightEvenBand { get; }

        IObjectFormatter<Color?> ColorFormatter { get; }
    }
}
