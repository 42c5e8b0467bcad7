/*
 * Shared base for group-targeted bonus settings, which adds a Group that subclasses set from
 * transports and turn back into transports. Its constructors follow the BLBaseBonusSetting ones:
 * from an id, from a transport, or as a copy.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PlayerGroup
{
    internal abstract class BLPlayerGroupBonusSetting : BLBaseBonusSetting
    {
        protected BLPlayerGroupBonusSetting(BLBaseGUID bonusType) : base(bonusType) { }

        protected BLPlayerGroupBonusSetting(BLPlayerGroupBonusSetting other) : base(other)
        {
            // Calls Group.Clone() instead of sharing the reference, so other.Group must not be
            // null here.
            Group = other.Group.Clone();
        }

        protected BLPlayerGroupBonusSetting(TAbstractBonusSetting bonusSetting) : base(bonusSetting) { }

        public BLPlayerGroupName Group { get; set; }
    }
}
