/*
 * Business-side form of TExcludeFromGroupBonusSetting. It is built from a type id or from a
 * transport, and the transport's group is resolved into a BLPlayerGroupName through the server.
 * CreateBonusSettingTransport turns Group back into that transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PlayerGroup
{
    internal class BLExcludeFromGroupBonusSetting : BLPlayerGroupBonusSetting
    {
        public BLExcludeFromGroupBonusSetting(BLBaseGUID excludeFromGroup) : base(excludeFromGroup) { }

        public BLExcludeFromGroupBonusSetting(TExcludeFromGroupBonusSetting bonusSetting, IServer server) : base(bonusSetting)
        {
            // Group is set here and not in the base, because only this constructor has the server
            // needed to resolve the name.
            Group = new BLPlayerGroupName(bonusSetting.group, server);
        }

        private BLExcludeFromGroupBonusSetting(BLExcludeFromGroupBonusSetting other) : base(other) { }

        protected override TAbstractBonusSetting CreateBonusSettingTransport()
        {
            // Group must be set first, and the id-only constructor does not set it.
            return new TExcludeFromGroupBonusSetting { group = Group.CreateTransport() };
        }

        public override BLBaseBonusSetting Clone()
        {
            // Goes through the private copy constructor, so the base copies its fields and Group
            // is cloned.
            return new BLExcludeFromGroupBonusSetting(this);
        }
    }
}
