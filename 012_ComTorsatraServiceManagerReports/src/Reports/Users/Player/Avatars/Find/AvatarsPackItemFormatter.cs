/*
 * Builds display text for a pack item using colour tags. Unpublished and archived packs show their
 * name in one colour, deleted packs show their struck-through id in another colour, and other
 * statuses return the plain name.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find
{
    public static class AvatarsPackItemFormatter
    {
        public static string FormatName(this AvatarsPackItem item)
        {
            switch (item.Status)
            {
                case AvatarsPackStatus.Unpublished:
                case AvatarsPackStatus.Archived:
                    return $"<color={UserColors.GetHexColorById(3)}>{item.Name}</color>";
                case AvatarsPackStatus.Deleted:
                    // Deleted items show their Id rather than Name, wrapped in <s> tags.
                    var deletedName = $"<s>{item.Id}</s>";
                    return $"<color={UserColors.GetHexColorById(2)}>{deletedName}</color>";
            }

            return item.Name;
        }
    }
}
