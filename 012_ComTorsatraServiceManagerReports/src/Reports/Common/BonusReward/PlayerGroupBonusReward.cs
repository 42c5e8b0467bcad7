/*
 * Shared base for rewards that act on a player group. The base constructors run first, so
 * PlayerGroupName stays null until the subclass constructor assigns it from the transport's group
 * field.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal abstract class PlayerGroupBonusReward : BLBonusReward
    {
        protected PlayerGroupBonusReward(TBonusReward transport, SummableValueType summableValueType, IServer server)
            : base(transport, summableValueType, server)
        {
        }

        public BLPlayerGroupName PlayerGroupName { get; protected set; }
    }
}
