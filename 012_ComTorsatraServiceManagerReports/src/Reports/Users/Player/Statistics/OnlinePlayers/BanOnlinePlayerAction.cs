/*
 * Ban-on-table action for online players. CheckState enables it only when every selected player is
 * in a Poker or Chinese session and at least one passes IsCorrectData against the active ban
 * status. Execute hands the whole selection to BanOnTableActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
    internal class BanOnlinePlayerAction : BanBaseAction
    {
        public override string GetCaption()
        {
            return "Ban player on table";
        }

        protected override string Permission => "Ban player";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            var onlinePlayers = selectedObjects.Cast<BLOnlinePlayer>().ToList();
            // The first player's server supplies the constants used for every player. An empty
            // selection makes First throw InvalidOperationException.
            IServer server = onlinePlayers.First().Server;
            var constants = SessionDataCache.Instance[server].Constants;
            var onlinePlayersSessionType = constants.OnlinePlayersSessionType;
            var activeBanStatus = constants.BanStatuses.Active;
            var correctDataFound = false;
            // The loop keeps going after a match because a later player outside Poker or Chinese
            // still disables the action. For example, a valid Poker player followed by a player in
            // any other session type gives false.
            foreach (var onlinePlayer in onlinePlayers)
            {
                if (!onlinePlayer.SessionType.Selected.Equals(onlinePlayersSessionType.Poker) && !onlinePlayer.SessionType.Selected.Equals(onlinePlayersSessionType.Chinese))
                {
                    return false;
                }

                if (!correctDataFound && IsCorrectData(onlinePlayer, activeBanStatus))
                {
                    correctDataFound = true;
                }
            }

            return correctDataFound;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var logic = new BanOnTableActionLogic(selectedObjects.Cast<IDataForBunUnbanAction>(), server);
            logic.Call(false);
        }
    }
}
