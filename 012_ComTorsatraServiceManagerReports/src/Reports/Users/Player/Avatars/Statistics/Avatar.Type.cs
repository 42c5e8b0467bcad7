using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics
{
    using Transport = TransportLayer.Systems.Users.Avatars.Avatar.AvatarType;

    public enum AvatarType
    {
        [EnumDescription("AvatarType_Custom", (int)Transport.Custom)]
        Custom,

        [EnumDescription("AvatarType_Standard", (int)Transport.Standard)]
        Standard,

        [EnumDescription("AvatarType_System", (int)Transport.System)]
        System
    }
}
