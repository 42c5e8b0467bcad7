/*
 * Reward that removes a player from a group, counted as one ExcludeFromGroup unit. The group name
 * and status are resolved for this server from the transport's group field after the base
 * constructor has run.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BLExcludeFromGroupBonusReward : PlayerGroupBonusReward
    {
        public BLExcludeFromGroupBonusReward(TExcludeFromGroupBonusReward transport, IServer server)
            :
            base(transport, SummableValueType.ExcludeFromGroup, server)
        {
            PlayerGroupName = new BLPlayerGroupName(transport.group, server);
        }
    }
}
