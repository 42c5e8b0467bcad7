/*
 * Avatar kinds with implicit values Custom 0, Standard 1 and System 2. Each carries the integer of
 * the same-named transport AvatarType member.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics
{
    using TransportType = TransportLayer.Systems.Users.Avatars.Avatar.AvatarType;

    public enum AvatarType
    {
        [EnumDescription("AvatarType_Custom", (int)TransportType.Custom)]
        Custom,

        [EnumDescription("AvatarType_Standard", (int)TransportType.Standard)]
        Standard,

        [EnumDescription("AvatarType_System", (int)TransportType.System)]
        System
    }
}
