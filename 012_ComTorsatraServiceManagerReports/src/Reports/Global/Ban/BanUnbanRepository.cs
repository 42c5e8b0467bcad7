/*
 * Thin server gateway for table and tournament bans. Each method wraps the transport form of its
 * argument object in a one-element array and starts an asynchronous call through
 * SimplifiedServiceCall with its own method id. BLBanError is registered as the error type for ban
 * and new-ban calls, and BLUnbanError for unbans.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class BanUnbanRepository : BaseRepository
    {
        public BanUnbanRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// The "new ban" calls receive existing ban ids from BanUnbanService. BanPlayerOnTable and
        /// BanPlayerInTournament receive session or tournament player ids instead.
        /// </summary>
        public Task<AsyncCallEventArgs> NewBanPlayerOnTable(BLIssueNewBanOnTableArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.ISSUE_NEW_BAN_ON_TABLE, server,
                new object[] { args.CreateTransport() }, typeof(BLBanError));
        }

        public Task<AsyncCallEventArgs> BanPlayerOnTable(BLBanPlayerOnTableArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.BAN_PLAYER_ON_TABLE, server,
                new object[] { args.CreateTransport() }, typeof(BLBanError));
        }

        public Task<AsyncCallEventArgs> UnbanPlayerOnTable(BLUnbanPlayerOnTableArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UNBAN_PLAYER_ON_TABLE, server,
                new object[] { args.CreateTransport() }, typeof(BLUnbanError));
        }

        public Task<AsyncCallEventArgs> NewBanPlayerInTournament(BLIssueNewBanInTournamentArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.ISSUE_NEW_BAN_IN_TOURNAMENT, server,
                new object[] { args.CreateTransport() }, typeof(BLBanError));
        }

        public Task<AsyncCallEventArgs> BanPlayerInTournament(BLBanPlayerInTournamentArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.BAN_PLAYER_IN_TOURNAMENT, server,
                new object[] { args.CreateTransport() }, typeof(BLBanError));
        }

        public Task<AsyncCallEventArgs> UnbanPlayerInTournament(BLUnbanPlayerinTournamentArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UNBAN_PLAYER_IN_TOURNAMENT, server,
                new object[] { args.CreateTransport() }, typeof(BLUnbanError));
        }
    }
}
