/*
 * Avatar pack statuses with implicit values 0 to 3. Each attribute carries the integer of a
 * transport AssemblyStatus member, and Unpublished pairs with NotPublished, so the names do not
 * match one to one.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    using TransportStatus = TransportLayer.Systems.Users.Avatars.Pack.AssemblyStatus;

    public enum AvatarsPackStatus
    {
        [EnumDescription("AvatarsPackStatus_Not Published", (int)TransportStatus.NotPublished)]
        Unpublished,

        [EnumDescription("AvatarsPackStatus_Published", (int)TransportStatus.Published)]
        Published,

        [EnumDescription("AvatarsPackStatus_Archived", (int)TransportStatus.Archived)]
        Archived,

        [EnumDescription("AvatarsPackStatus_Deleted", (int)TransportStatus.Deleted)]
        Deleted
    }
}
