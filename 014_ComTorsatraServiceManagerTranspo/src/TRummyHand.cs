/*
 * Rummy hand that extends THistoryHand with money amounts, a session id, captcha data and a single
 * winnersNicknames string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyHand : THistoryHand
    {
        public TMoney bet;
        public TMoney fee;
        public TGuid gameSessionId;
        public TGuid handCaptchaResult;
        public TCaptcha playerCaptcha;
        public TMoney pot;
        public int scoreLimit;
        public TMoney stake;
        public TMoney win;
        public string winnersNicknames;
    }
}
