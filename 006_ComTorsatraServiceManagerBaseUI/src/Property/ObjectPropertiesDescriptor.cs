/*
 * Holds property descriptors keyed by property name, together with object-level display settings
 * that only subclasses can set. Subclasses use the protected constructor to start with an empty
 * map and fill it through SetPropertyDescriptor; other callers pass a ready map.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.General;
using System.Drawing;

namespace Com.Torsatra.ServiceManager.BaseUI.Property
{
    public class ObjectPropertiesDescriptor : IObjectPropertiesDescriptor
    {
        protected ObjectPropertiesDescriptor()
        {
            this.PropertiesDescriptors = new Dictionary<string, IPropertyDescriptor>();
        }

        public ObjectPropertiesDescriptor(IDictionary<string, IPropertyDescriptor> propertiesDescriptors)
        {
            // Stores the given dictionary itself, so later changes the caller makes to it show up
            // in lookups.
            this.PropertiesDescriptors = propertiesDescriptors;
        }

        protected IDictionary<string, IPropertyDescriptor> PropertiesDescriptors { get; }

        public IPropertyDescriptor GetPropertyDescriptor(string name)
        {
            // A missing name gives null rather than an exception.
            if (!this.PropertiesDescriptors.ContainsKey(name))
            {
                return null;
            }
            return this.PropertiesDescriptors[name];
        }

        public void SetPropertyDescriptor(string name, IPropertyDescriptor propertyDescriptor)
        {
            // Each name may be registered once; a second call for the same name throws instead of
            // replacing the entry.
            if (this.PropertiesDescriptors.ContainsKey(name))
            {
                throw new TorsatraException("propertyDescriptor already added for property: " + name);
            }
            this.PropertiesDescriptors.Add(name, propertyDescriptor);
        }

        public bool DoNotCollapseRow { get; protected set; }

        public bool HighlightEvenBand { get; protected set; }

        public IObjectFormatter<Color?> ColorFormatter { get; protected set; }
    }
}
