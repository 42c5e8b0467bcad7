/*
 * Reward that adds a player to a group, counted as one IncludeToGroup unit. The group name and
 * status are resolved for this server from the transport's group field after the base constructor
 * has run.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BLIncludeToGroupBonusReward : PlayerGroupBonusReward
    {
        public BLIncludeToGroupBonusReward(TIncludeToGroupBonusReward transport, IServer server)
            :
            base(transport, SummableValueType.IncludeToGroup, server)
        {
            PlayerGroupName = new BLPlayerGroupName(transport.group, server);
        }
    }
}
