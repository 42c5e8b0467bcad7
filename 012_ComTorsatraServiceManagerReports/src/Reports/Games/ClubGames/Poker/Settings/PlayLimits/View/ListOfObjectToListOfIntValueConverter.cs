using Com.Torsatra.ServiceManager.UIComponents.WPF.Converters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.View;

/// <summary>
/// Binding converter that presents a list of objects from the editor as a typed list of seat
/// counts.
/// </summary>
internal class ListOfObjectToListOfIntValueConverter : ListOfObjectToGenericListConverter<int>;
