/*
 * Builds a read-only report row for one predefined avatars pack from its transport object. The
 * constructor converts the transport status first, because the displayed name and the avatar list
 * both depend on it. A Deleted pack gets the fixed name "Deleted" and an empty avatar list instead
 * of the transport's values. The display attributes and GetOrderProperties decide which properties
 * appear and in what order. Status has no display attributes and is read by the properties
 * descriptor to blank values for deleted packs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined;

[ClassVersion("1.0")]
internal class PredefinedAvatarsSettingsReport : BLReportBase
{
    public PredefinedAvatarsSettingsReport() { }

    public PredefinedAvatarsSettingsReport(IServer server) : base(server) { }

    public PredefinedAvatarsSettingsReport(TPredefinedAvatarsSettingsPack transport, IServer server)
        : base(transport, server)
    {
        var converter = new AvatarsPackStatusEnumConverter(Constants.AvatarsPackStatusIds);
        Status = converter.CreateEnum(transport.status);

        AvatarsPackName = Status == AvatarsPackStatus.Deleted
            ? "Deleted"
            : transport.name;

        // Looked up even for deleted packs; the properties descriptor then renders it as an empty
        // string.
        StatusName = TLConverter.GetDictionaryValueByKey("DYID_AVATARS_PACK_STATUS", transport.status, server);

        Total = transport.total;

        Avatars = Status == AvatarsPackStatus.Deleted
            ? new List<AvatarContent>()
            : AvatarContentTransportConverter.CreateList(transport.avatars);
    }

    [CommonCategory]
    [DisplayText("Avatars pack ID")]
    public BLBaseGUID AvatarsPackId => Guid;

    [CommonCategory]
    [DisplayText("Avatars pack name")]
    public string AvatarsPackName { get; }

    [CommonCategory]
    [DisplayText("Status")]
    public string StatusName { get; }

    [CommonCategory]
    [DisplayText("Total")]
    public int Total { get; }

    [CommonCategory]
    [DisplayText("Avatars")]
    [HideInCard]
    public IReadOnlyList<AvatarContent> Avatars { get; }

    /// <summary>
    /// Not displayed itself; the properties descriptor reads it to decide whether to blank the
    /// status name and total.
    /// </summary>
    public AvatarsPackStatus Status { get; }

    public override string GetCaption() => "Predefined avatars settings";

    public override string[] GetOrderProperties() =>
    [
        nameof(AvatarsPackId),
        nameof(AvatarsPackName),
        nameof(StatusName),
        nameof(Total),
        nameof(Avatars)
    ];
}
