/*
 * Wraps a found avatars pack as a list item keyed by its id and name, and adds a NotPublished
 * flag. The flag is true only for Unpublished or Archived packs, so Deleted and every other status
 * read as false.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined.View;

internal class AvatarsPackItemViewModel : GuidItemViewModel
{
    public AvatarsPackItemViewModel(AvatarsPackItem pack)
        : base(pack.Id,
            pack.Name,
            true,
            true)
    {
        var status = pack.Status;

        NotPublished = status is AvatarsPackStatus.Unpublished or AvatarsPackStatus.Archived;
    }

    public bool NotPublished { get; }
}
