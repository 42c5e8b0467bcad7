namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter for conversion between lists of objects and lists of strings.
    /// </summary>
    public class ListOfObjectToListOfStringConverter : ListOfObjectToGenericListConverter<string>
    {
    }
}
