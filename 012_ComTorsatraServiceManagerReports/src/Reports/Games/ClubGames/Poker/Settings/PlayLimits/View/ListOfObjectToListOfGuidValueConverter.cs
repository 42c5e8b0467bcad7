using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Converters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.View;

/// <summary>
/// Binding converter that presents a list of objects from the editor as a typed list of ids.
/// </summary>
internal class ListOfObjectToListOfGuidValueConverter : ListOfObjectToGenericListConverter<BLBaseGUID>;
