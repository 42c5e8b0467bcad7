/*
 * Action that opens a game session's detailed history in the browser, picking one of two server
 * URL templates by the kind of game.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    abstract class BaseViewDetailedCasinoGameSessionHistory : SingleSelectionAction
    {
        private const string CASINO_SESSION_URL_FORMAT = "/redirect?to=casinogamehistory&adminsessionId={0}&name={1}&sessionId={2}";
        private const string CLUB_GAME_SESSION_URL_FORMAT = "/lobby/adminhistory?adminsessionid={0}&game={1}&sessionid={2}";

        public override string GetCaption()
        {
            return "View detailed history (Web)";
        }

        /// <summary>
        /// Uses the casino template when gameName is a key in the server's casino games dictionary
        /// and the club lobby template otherwise. It fills in the admin session GUID, the game name
        /// and the long form of the session id, then appends the result to the server URL. The
        /// server must be a ServerConnect, or the cast throws.
        /// </summary>
        protected static void Execute( string gameName, BLBaseGUID gameSessionId, IServer server )
        {
            var serverConnect = (ServerConnect)server;
            string urlFormat = SessionDataCache.Instance[server].GamesConfig.CasinoGamesDictionary.ContainsKey( gameName ) ? CASINO_SESSION_URL_FORMAT : CLUB_GAME_SESSION_URL_FORMAT;
            SystemHelpers.OpenUrl( serverConnect.Url + string.Format( urlFormat, serverConnect.SessionGUID, gameName, gameSessionId.ToLongString( ) ) );
        }
    }
}
