using Com.Torsatra.ServiceManager.UIComponents.WPF.Converters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.General
{
    /// <summary>
    /// Binding converter that presents a list of objects from the editor as a typed list of tags.
    /// </summary>
    internal class ListOfObjectToListOfStringValueConverter : ListOfObjectToGenericListConverter<string>
    {
    }
}
