/*
 * Ban-in-tournament action for online players. It is enabled when every selected player is in a
 * tournament session and at least one passes IsCorrectData with the active ban status. Execute
 * passes the selection to BanInTournamentActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
    internal class BanOnlinePlayerInTournamentAction : BanBaseAction
    {
        public override string GetCaption()
        {
            return "Ban player in tournament";
        }

        protected override string Permission => "Ban player";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            var onlinePlayers = selectedObjects.Cast<BLOnlinePlayer>().ToList();
            // Server constants come from the first player, so an empty selection throws in First.
            IServer server = onlinePlayers.First().Server;
            var constants = SessionDataCache.Instance[server].Constants;
            var onlinePlayersSessionType = constants.OnlinePlayersSessionType;
            foreach (var onlinePlayer in onlinePlayers)
            {
                if (!onlinePlayersSessionType.IsTournamentSession((BLBaseGUID)onlinePlayer.SessionType.Selected))
                {
                    return false;
                }
            }

            // Runs only after the first pass confirmed that every player is in a tournament
            // session. Any mixed selection returns false before IsCorrectData is called.
            var activeBanStatus = constants.BanStatuses.Active;
            foreach (var onlinePlayer in onlinePlayers)
            {
                if (IsCorrectData(onlinePlayer, activeBanStatus))
                {
                    return true;
                }
            }

            return false;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Uses the server passed in, not the first player's server used in CheckState.
            var logic = new BanInTournamentActionLogic(selectedObjects.Cast<IDataForBunUnbanAction>(), server);
            logic.Call(false);
        }
    }
}
