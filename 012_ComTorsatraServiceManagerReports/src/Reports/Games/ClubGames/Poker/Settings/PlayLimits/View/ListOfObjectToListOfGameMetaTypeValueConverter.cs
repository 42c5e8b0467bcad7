using Com.Torsatra.ServiceManager.UIComponents.WPF.Converters;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.View;

/// <summary>
/// Turns a list of plain objects into a typed list of GameMetaType values. All of its behaviour
/// comes from the generic base converter.
/// </summary>
internal class ListOfObjectToListOfGameMetaTypeValueConverter : ListOfObjectToGenericListConverter<GameMetaType>;
