namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converts list of objects to list of decimals and back.
    /// </summary>
    public class ListOfObjectsToListOfDecimalValueConverter : ListOfObjectToGenericListConverter<decimal>
    {
    }
}
