/*
 * Makes the captcha-history check for a selected poker session return that session's HasCaptcha
 * flag.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
    internal class ViewCaptchaHistoryPokerSessionAction : ViewCaptchaHistoryTableSessionAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast throws InvalidCastException for any selected object that is not a
            // PokerGroupGameSessionReport.
            return ((PokerGroupGameSessionReport)selectedObject).HasCaptcha;
        }
    }
}
