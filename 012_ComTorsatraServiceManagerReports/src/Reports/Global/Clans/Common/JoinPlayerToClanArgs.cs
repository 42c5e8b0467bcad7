/*
 * A clan join request whose values are set once in the constructor and are read only by
 * JoinPlayerToClanArgsTransportConverter, which builds the server request from them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    /// <summary>
    /// Immutable request to join a player to a clan with a role.
    /// </summary>
    internal class JoinPlayerToClanArgs
    {
        public JoinPlayerToClanArgs(BLBaseGUID clanId, BLBaseGUID playerId, ClanMemberRole role, bool doNotForceApprove)
        {
            ClanId = clanId;
            PlayerId = playerId;
            Role = role;
            DoNotForceApprove = doNotForceApprove;
        }

        public BLBaseGUID ClanId { get; }
        public BLBaseGUID PlayerId { get; }
        public ClanMemberRole Role { get; }
        public bool DoNotForceApprove { get; }
    }
}
