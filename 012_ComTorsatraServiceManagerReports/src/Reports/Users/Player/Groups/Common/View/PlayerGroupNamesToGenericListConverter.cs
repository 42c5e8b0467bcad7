/*
 * Specializes the generic converter from a list of objects to a typed list for
 * PlayerGroupItemViewModel, and adds no members of its own.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Converters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common.View
{
    internal class PlayerGroupNamesToGenericListConverter : ListOfObjectToGenericListConverter<PlayerGroupItemViewModel>
    {
    }
}
