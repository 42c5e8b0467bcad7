/*
 * Decides whether and how to show captcha history for a row of the online players list. CheckState
 * allows the action only for a player with a captcha who is in a table or tournament session, and
 * Execute sends the player to the matching history logic. Both methods read the session-type
 * constants from the per-server session cache, so the player's Server must be present there.
 */
using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
	internal class ViewCaptchaHistoryOnlinePlayerAction : ViewCaptchaHistoryAction
	{
		protected override bool CheckState(BLBase selectedObject)
		{
			BLOnlinePlayer player = (BLOnlinePlayer)selectedObject;

			BLOnlinePlayersSessionType onlinePlayers = SessionDataCache.Instance[player.Server].Constants.OnlinePlayersSessionType;
			BLBaseGUID sessionType = (BLBaseGUID)player.SessionType.Selected;

			// HasCaptcha is checked first, so the session type is only examined for players that
			// have a captcha.
			return player.HasCaptcha && (onlinePlayers.IsTableSession(sessionType) || onlinePlayers.IsTournamentSession(sessionType));
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLOnlinePlayer player = (BLOnlinePlayer)selectedObject;

			BLOnlinePlayersSessionType onlinePlayers = SessionDataCache.Instance[player.Server].Constants.OnlinePlayersSessionType;
			BLBaseGUID sessionType = (BLBaseGUID)player.SessionType.Selected;

			// These are two separate ifs, so a session type that matched both checks would open
			// both views.
			if (onlinePlayers.IsTableSession(sessionType))
			{
				ViewCaptchaHistoryTableActionLogic.Call(player);
			}

			if (onlinePlayers.IsTournamentSession(sessionType))
			{
				ViewCaptchaHistoryTournamentActionLogic.Call(player);
			}
		}
	}
}
