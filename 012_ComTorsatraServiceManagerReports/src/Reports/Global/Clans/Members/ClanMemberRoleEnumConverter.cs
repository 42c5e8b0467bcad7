using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members
{
    internal class ClanMemberRoleEnumConverter : GuidEnumConverter<ClanMemberRole>
    {
        /// <summary>
        /// Maps each member role to the server-side identifier it is stored under; ids come from
        /// the caller, so the map follows whatever set the server supplies.
        /// </summary>
        public ClanMemberRoleEnumConverter(ClanMemberRoleIds roleIds) : base(
            new Dictionary<ClanMemberRole, BLBaseGUID>
            {
                [ClanMemberRole.Director] = roleIds.Director,
                [ClanMemberRole.Manager] = roleIds.Manager,
                [ClanMemberRole.Member] = roleIds.Member
            })
        { }
    }
}
