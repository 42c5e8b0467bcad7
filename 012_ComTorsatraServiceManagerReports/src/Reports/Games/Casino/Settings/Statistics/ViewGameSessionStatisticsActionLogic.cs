/*
 * Loads statistics for one game session from either a bot session or a regular session. Both
 * public constructors funnel into a private one that stores the session id and nickname, then set
 * the bean's bot flag. The load calls GET_GAME_SESSION_STATISTICS by that id and builds a
 * BLGameSessionStatistics.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class ViewGameSessionStatisticsActionLogic : BaseViewSlotStatisticsActionLogic
    {
        private readonly BLBaseGUID sessionId;

        public ViewGameSessionStatisticsActionLogic(BLBotSlotMachineSession session) :
            this(session.GameSessionId, session.Nickname, session.Face, session.Game, session.Server)
        {
            // Runs after the chained constructors, so the bean already exists; a bot session is
            // always flagged as a bot.
            bean.IsBot = true;
        }


        public ViewGameSessionStatisticsActionLogic(BLGameSession session) :
            this(session.Guid, session.PlayerNickname, session.Face, session.Game, session.Server)
        {
            BLUserTypes gamerTypes = SessionDataCache.Instance[server].Constants.UserTypes;
            // For example, a session whose GamerType equals the server's Bot user type is flagged;
            // any other type is not.
            bean.IsBot = session.GamerType.Equals(gamerTypes.Bot);
        }

        private ViewGameSessionStatisticsActionLogic(BLBaseGUID sessionId, string playerNickname, string face,
            string gameCaption, IServer server)
            : base(SlotStatisticsType.GameSession, face, gameCaption, server)
        {
            this.sessionId = sessionId;
            bean.PlayerNickname = playerNickname;
        }

        protected override void LoadStatistics()
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_GAME_SESSION_STATISTICS, server,
                new object[] { sessionId }, typeof(BLGameSessionStatistics), LoadStatisticsCompleted);
        }
    }
}
