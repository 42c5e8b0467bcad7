/*
 * Clan member roles with fixed values: Director 0, Manager 1 and Member 2. Director is therefore
 * the default value.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members
{
    enum ClanMemberRole
    {
        [EnumDescription("ClanMemberRole_Director")]
        Director = 0,
        [EnumDescription("ClanMemberRole_Manager")]
        Manager = 1,
        [EnumDescription("ClanMemberRole_Member")]
        Member = 2,
    }
}
