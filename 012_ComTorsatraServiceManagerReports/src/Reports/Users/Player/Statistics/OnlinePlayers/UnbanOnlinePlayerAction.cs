/*
 * Offers an unban-on-table action for selected online players, under the ban permission. The
 * action is allowed only when every selected player is in a poker or Chinese poker session and at
 * least one passes IsCorrectData with the active ban status. It then hands all of them to
 * UnbanOnTableActionLogic.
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
	internal class UnbanOnlinePlayerAction : UnbanBaseAction
	{
		public override string GetCaption() => "Unban player on table";

		protected override string Permission => "Ban player";

		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			// Cast and First assume a non-empty selection of BLOnlinePlayer rows; the first row's
			// server supplies the constants.
			List<BLOnlinePlayer> onlinePlayer = selectedObjects.Cast<BLOnlinePlayer>().ToList();
			BLConstants constants = SessionDataCache.Instance[onlinePlayer.First().Server].Constants;
			BLOnlinePlayersSessionType sessionType = constants.OnlinePlayersSessionType;
			BLBaseGUID activeBanStatus = constants.BanStatuses.Active;
			bool hasActiveSession = false;
			foreach (BLOnlinePlayer item in onlinePlayer)
			{
				if (!item.SessionType.Selected.Equals(sessionType.Poker) && !item.SessionType.Selected.Equals(sessionType.Chinese))
				{
					return false;
				}
				// After one match the flag skips further IsCorrectData calls, but the loop goes
				// on, so a later non-table session still returns false.
				if (!hasActiveSession && IsCorrectData(item, activeBanStatus))
				{
					hasActiveSession = true;
				}
			}
			return hasActiveSession;
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			new UnbanOnTableActionLogic(selectedObjects.Cast<IDataForBunUnbanAction>(), server).Call();
		}
	}
}
