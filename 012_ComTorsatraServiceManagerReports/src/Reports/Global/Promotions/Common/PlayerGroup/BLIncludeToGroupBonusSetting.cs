/*
 * Mirror of the exclude setting for TIncludeToGroupBonusSetting. It is created from a type id or
 * from a transport whose group name is resolved through the server, and it writes Group back into
 * a new transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PlayerGroup
{
    internal class BLIncludeToGroupBonusSetting : BLPlayerGroupBonusSetting
    {
        public BLIncludeToGroupBonusSetting(BLBaseGUID includeToGroup) : base(includeToGroup) { }

        public BLIncludeToGroupBonusSetting(TIncludeToGroupBonusSetting bonusSetting, IServer server) : base(bonusSetting)
        {
            // Resolved here because the base transport constructor takes no server.
            Group = new BLPlayerGroupName(bonusSetting.group, server);
        }

        private BLIncludeToGroupBonusSetting(BLIncludeToGroupBonusSetting other) : base(other) { }

        protected override TAbstractBonusSetting CreateBonusSettingTransport()
        {
            // Needs Group assigned; the constructor taking only a GUID leaves it unset.
            return new TIncludeToGroupBonusSetting { group = Group.CreateTransport() };
        }

        public override BLBaseBonusSetting Clone()
        {
            // The private copy constructor lets the base copy its fields and Group.Clone() supply
            // the group.
            return new BLIncludeToGroupBonusSetting(this);
        }
    }
}
