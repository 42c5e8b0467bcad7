/*
 * Turns a transport pack into a PredefinedAvatarsSettingsPack once, in the constructor, and keeps
 * the result in Value. The GUID and the avatar list are converted, and the status is mapped
 * through a converter built from the server's cached avatars pack status ids. Name and total are
 * copied across as they are. Unlike the report, it keeps the real name and avatars even when the
 * status is Deleted.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined.Transport;

public class PredefinedAvatarsSettingsTransportConverter
{
    public PredefinedAvatarsSettingsTransportConverter(TPredefinedAvatarsSettingsPack transport,
                                                       IServer server)
    {
        Value = Create(transport, server);
    }

    public PredefinedAvatarsSettingsPack Value { get; }

    private static PredefinedAvatarsSettingsPack Create(TPredefinedAvatarsSettingsPack transport,
                                                        IServer server)
    {
        var id = TLConverterBase.GetBaseGUID(transport.guid);
        var statusConverter = new AvatarsPackStatusEnumConverter(SessionDataCache.Instance[server].Constants.AvatarsPackStatusIds);

        var status = statusConverter.CreateEnum(transport.status);

        var avatars = AvatarContentTransportConverter.CreateList(transport.avatars);

        return new PredefinedAvatarsSettingsPack(id,
            transport.name,
            status,
            avatars,
            transport.total);
    }
}
