/*
 * Builds an AvatarsPack from a TAvatarsPack transport through AvatarsPackExtensions.Create and
 * exposes it as Pack.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack.Transport
{
    public class AvatarsPackTransportConverter
    {
        public AvatarsPackTransportConverter(TAvatarsPack transport, IServer server)
        {
            Pack = AvatarsPackExtensions.Create(transport, server);
        }

        public AvatarsPack Pack { get; }
    }
}
