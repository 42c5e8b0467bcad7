/*
 * Wraps SimplifiedServiceCall so that each method issues one asynchronous server call named by a
 * MethodIdCM constant and sends a single GUID argument. The caller's handler receives the
 * completion. The methods differ only in the method id and in which identifier they send: a game
 * session, a tournament player or a captcha id.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common
{
    internal class CaptchaRepository : BaseRepository
    {
        public CaptchaRepository(IServer server) : base(server){}

        public void AskCaptchaForGameSession(BLBaseGUID gameSessionId, EventHandler<AsyncCallEventArgs> handler)
        {
            // The id travels in a one-element argument array, and the handler receives logic
            // errors or loaded objects in its AsyncCallEventArgs.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.ASK_CAPTCHA_FOR_GAME_SESSION, server, new object[] { gameSessionId }, handler);
        }

        public void AskCaptchaForTournamentPlayer(BLBaseGUID tournamentPlayerId, EventHandler<AsyncCallEventArgs> handler)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.ASK_CAPTCHA_FOR_TOURNAMENT_PLAYER, server, new object[] { tournamentPlayerId }, handler);
        }

        public void GetCaptchaInfo(BLBaseGUID captchaId, EventHandler<AsyncCallEventArgs> handler)
        {
            // Takes the captcha's own Guid, which CaptchaService stores after a first load, rather
            // than a session or player id.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CAPTCHA_INFO, server, new object[] { captchaId }, handler);
        }

        public void GetCaptchaInfoBySession(BLBaseGUID gameSessionId, EventHandler<AsyncCallEventArgs> handler)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CAPTCHA_INFO_BY_SESSION, server, new object[] { gameSessionId }, handler);
        }

        public void GetCaptchaInfoByTournamentPlayer(BLBaseGUID tournamentPlayerId, EventHandler<AsyncCallEventArgs> handler)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CAPTCHA_INFO_BY_TOURNAMENT_PLAYER, server, new object[] { tournamentPlayerId }, handler);
        }

        public void GetCaptchaHistoryForGameSession(BLBaseGUID gameSessionId, EventHandler<AsyncCallEventArgs> handler)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CAPTCHA_HISTORY_FOR_GAME_SESSION, server, new object[] { gameSessionId }, handler);
        }

        public void GetCaptchaHistoryForTournamentPlayer(BLBaseGUID tournamentPlayerId, EventHandler<AsyncCallEventArgs> handler)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CAPTCHA_HISTORY_FOR_TOURNAMENT_PLAYER, server, new object[] { tournamentPlayerId }, handler);
        }
    }
}
