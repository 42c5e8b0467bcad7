using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter for conversion between lists of objects and lists of base GUIDs.
    /// </summary>
    public class ListOfObjectToListOfBaseGuidValueConverter : ListOfObjectToGenericListConverter<BLBaseGUID>
    {
    }
}
