/*
 * Offers an unban-in-tournament action for selected online players, under the ban permission, and
 * passes them to UnbanInTournamentActionLogic when allowed.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
	internal class UnbanOnlinePlayerInTournamentAction : UnbanBaseAction
	{
		public override string GetCaption() => "Unban player in tournament";

		protected override string Permission => "Ban player";

		/// <summary>
		/// Runs two passes. Any selected player outside a tournament session returns false at once;
		/// only after that does the first player passing IsCorrectData with the active ban status
		/// return true. For example, two tournament players where only the second passes gives
		/// true, while adding one player in a non-tournament session gives false.
		/// </summary>
		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			IEnumerable<BLOnlinePlayer> onlinePlayers = selectedObjects.Cast<BLOnlinePlayer>().ToList();
            IServer server = onlinePlayers.First().Server;
			BLOnlinePlayersSessionType sessionType = SessionDataCache.Instance[server].Constants.OnlinePlayersSessionType;
			foreach (BLOnlinePlayer onlinePlayer in onlinePlayers)
			{
				// The selected value is cast to BLBaseGUID because IsTournamentSession takes a
				// GUID.
				if (!sessionType.IsTournamentSession((BLBaseGUID)onlinePlayer.SessionType.Selected))
				{
					return false;
				}
			}

            BLBaseGUID activeBanStatus = SessionDataCache.Instance[server].Constants.BanStatuses.Active;
			foreach (BLOnlinePlayer onlinePlayer in onlinePlayers)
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
			new UnbanInTournamentActionLogic(selectedObjects.Cast<IDataForBunUnbanAction>(), server).Call();
		}
	}
}
