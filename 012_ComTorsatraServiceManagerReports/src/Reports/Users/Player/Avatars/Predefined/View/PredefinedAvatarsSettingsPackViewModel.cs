/*
 * Holds the display state of one pack in the predefined avatars list. The settings pack, a full
 * AvatarsPack and an AvatarsPacksReport each have a public constructor, and all three lead into
 * one private constructor. Only the AvatarsPack path trims the avatars, keeping the first five.
 * Status is applied through SetStatus rather than stored directly. The same method therefore
 * derives the status text and flags at construction and again later, when a pack is marked
 * Deleted.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Transport;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined.View;

internal class PredefinedAvatarsSettingsPackViewModel : BaseViewModel
{
    private readonly SessionContext context;

    public PredefinedAvatarsSettingsPackViewModel(PredefinedAvatarsSettingsPack pack,
                                                  SessionContext context)
        : this(pack.Id, pack.Name, pack.Status, pack.Avatars, context)
    {
    }

    public PredefinedAvatarsSettingsPackViewModel(AvatarsPack pack,
                                                  SessionContext context)
        : this(pack.Id,
               pack.Name,
               pack.Status,
               pack.Avatars.Take(5).ToList(),
               context)
    {
    }

    public PredefinedAvatarsSettingsPackViewModel(AvatarsPacksReport pack,
                                                  SessionContext context)
        : this(pack.Guid,
            pack.AvatarsPackName,
            pack.Status,
            pack.Avatars,
            context)
    {
    }

    private PredefinedAvatarsSettingsPackViewModel(BLBaseGUID id,
                                                   string name,
                                                   AvatarsPackStatus status,
                                                   IReadOnlyList<AvatarContent> avatars,
                                                   SessionContext context)
    {
        // Must be assigned before the SetStatus call below, which reads the constants and
        // dictionaries from it.
        this.context = context;

        Id = id;
        Name = name;
        SetStatus(status);
        Avatars = avatars;
    }

    public BLBaseGUID Id { get; }

    public string Name { get; }

    public string StatusName { get; set; }

    public IReadOnlyList<AvatarContent> Avatars { get; }

    public bool IsUnpublishedOrArchived { get; set; }

    public bool IsDeleted { get; set; }

    /// <summary>
    /// Looks up the status text in the DYID_AVATARS_PACK_STATUS dictionary, keyed by enum value,
    /// then sets the two flags. It raises change notifications so bound views update when it is
    /// called after construction. For example, Archived gives IsUnpublishedOrArchived true and
    /// IsDeleted false.
    /// </summary>
    public void SetStatus(AvatarsPackStatus status)
    {
        var converter = new AvatarsPackStatusEnumConverter(context.Constants.AvatarsPackStatusIds);
        StatusName = converter.ConvertDictionary(context.Dictionaries.GetDictionary("DYID_AVATARS_PACK_STATUS"))[status];
        IsUnpublishedOrArchived = status == AvatarsPackStatus.Unpublished ||
                                  status == AvatarsPackStatus.Archived;
        IsDeleted = status == AvatarsPackStatus.Deleted;
        OnPropertyChanged(nameof(StatusName));
        OnPropertyChanged(nameof(IsUnpublishedOrArchived));
        OnPropertyChanged(nameof(IsDeleted));
    }
}
