/*
 * Wraps a player group name as a list item that shows the group's Name. It exposes Deleted, which
 * is set once when the group's status is PlayerGroupStatus.Deleted.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common.View
{
    internal class PlayerGroupItemViewModel : ItemViewModel<BLPlayerGroupName>
    {
        public PlayerGroupItemViewModel(BLPlayerGroupName playerGroup)
            : base(playerGroup, playerGroup.Name, false, true)
        {
            Deleted = playerGroup.Status == PlayerGroupStatus.Deleted;
        }

        public bool Deleted { get; }
    }
}
