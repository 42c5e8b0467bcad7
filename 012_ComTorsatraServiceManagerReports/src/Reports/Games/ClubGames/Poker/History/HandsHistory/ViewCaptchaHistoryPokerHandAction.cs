/*
 * Enables and runs the captcha history action for a poker hand row. It reads the captcha flag and
 * the game session id from the selected object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class ViewCaptchaHistoryPokerHandAction : ViewCaptchaHistoryTableHandAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast throws InvalidCastException if the selected row does not implement
            // IPlayerPokerHand.
            return ((IPlayerPokerHand)selectedObject).HasCaptcha;
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Hands the session id and the row's server to the base overload, which does the
            // actual work.
            Execute(((IPlayerPokerHand)selectedObject).GameSessionId, selectedObject.Server);
        }
    }
}
