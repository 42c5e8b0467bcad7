/*
 * Extension method that converts one transport usage record into an AvatarUsageStats. It builds a
 * new SessionContext and type converter on every call to map the avatar type. It passes
 * setByPlayer, setBySystem and setByAdministrator positionally, so their order must match the
 * AvatarSourceCounts constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics.Transport;

public static class AvatarUsageStatsTransportConverter
{
    public static AvatarUsageStats Create(this TAvatarUsageStats transport,
                                          IServer server)
    {
        var id = TLConverterBase.GetBaseGUID(transport.avatarId);

        var converter = new AvatarTypeEnumConverter(new SessionContext(server).Constants.AvatarTypeIds);
        var type = converter.CreateEnum(transport.avatarType);

        var source = new AvatarSourceCounts(
            transport.setByPlayer,
            transport.setBySystem,
            transport.setByAdministrator);

        return new AvatarUsageStats(
            id,
            type,
            transport.pack,
            transport.imageValue,
            source);
    }
}
