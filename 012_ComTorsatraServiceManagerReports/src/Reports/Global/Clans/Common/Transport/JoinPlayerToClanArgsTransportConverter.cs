/*
 * An extension method that turns JoinPlayerToClanArgs into the server's TJoinPlayerToClanArgs.
 * Each id goes through TLConverter.PrepareGuid, and the role enum is mapped to an id using the
 * role constants cached for the given server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common.Transport
{
    internal static class JoinPlayerToClanArgsTransportConverter
    {
        /// <summary>
        /// The role is sent as the id the server's constants give it, so the server is needed.
        /// </summary>
        public static TJoinPlayerToClanArgs ConvertToTransport(this JoinPlayerToClanArgs args, IServer server)
        {
            // A new converter is built on each call from the session cache of this server, so the
            // role id always comes from that server's own constants.
            var roleConverter = new ClanMemberRoleEnumConverter(SessionDataCache.Instance[server].Constants.ClanMemberRoles);
            return new TJoinPlayerToClanArgs
            {
                clanGuid = TLConverter.PrepareGuid(args.ClanId),
                playerGuid = TLConverter.PrepareGuid(args.PlayerId),
                role = TLConverter.PrepareGuid(roleConverter.CreateId(args.Role)),
                doNotForceApprove = args.DoNotForceApprove
            };
        }
    }
}
