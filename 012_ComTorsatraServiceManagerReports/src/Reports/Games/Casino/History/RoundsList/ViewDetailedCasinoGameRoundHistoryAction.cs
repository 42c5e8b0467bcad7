/*
 * Opens the detailed web history of a selected game round. It takes the server connection from the
 * round and picks one of two URL formats, depending on whether the game name is in the server's
 * casino games dictionary. The chosen format is appended to the server URL and opened. Subclasses
 * change only the permission name checked.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList
{
	internal class ViewDetailedCasinoGameRoundHistoryAction : SingleSelectionAction
	{
		private const string CASINO_SESSION_ROUND_URL_FORMAT = "/redirect?to=casinogamehistory&adminsessionId={0}&name={1}&sessionId={2}&roundNumber={3}";
		private const string CLUB_GAME_SESSION_ROUND_URL_FORMAT = "/lobby/adminhistory?adminsessionid={0}&game={1}&roundNumber={2}&sessionid={3}";

		public override string GetCaption()
		{
			return "View detailed history (Web)";
		}
		protected override string Permission => "View casino game round detailed history (Server Explorer)";

		protected override void Execute(BLBase selectedObject)
		{
			var playerRound = (BLGameRound)selectedObject;
			// The round's server must be a ServerConnect, because its URL and session GUID start
			// the link.
			var server = (ServerConnect)playerRound.Server;
			string url = server.Url;
			string game = playerRound.GameName;
			// Casino games put the session before the round number, for example
			// …&sessionId=S&roundNumber=7. All other games use the lobby path with roundNumber=7
			// before sessionid=S.
			if (SessionDataCache.Instance[server].GamesConfig.CasinoGamesDictionary.ContainsKey(game))
			{
				url += string.Format(CASINO_SESSION_ROUND_URL_FORMAT, server.SessionGUID, game, playerRound.SessionId.ToLongString(), playerRound.Number);
			}
			else
			{
				url += string.Format(CLUB_GAME_SESSION_ROUND_URL_FORMAT, server.SessionGUID, game, playerRound.Number, playerRound.SessionId.ToLongString());
			}

			SystemHelpers.OpenUrl(url);
		}
	}
}
