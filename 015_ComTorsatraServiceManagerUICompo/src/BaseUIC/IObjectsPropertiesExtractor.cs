using System.ComponentModel;
using Com.Torsatra.ServiceManager.BaseUI.Property;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// Reads the shown properties of a business object type, their descriptor and the preference
    /// key of the set.
    /// </summary>
    public interface IObjectsPropertiesExtractor
    {
        PropertyDescriptorCollection GetProperties();

        IObjectPropertiesDescriptor GetPropertiesDescriptor();

        string GetPreferenceKey();
    }
}
