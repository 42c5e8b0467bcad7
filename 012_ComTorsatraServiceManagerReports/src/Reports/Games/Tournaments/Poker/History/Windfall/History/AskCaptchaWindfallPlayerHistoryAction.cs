/*
 * Captcha request action for windfall player history rows. CheckState allows it only while the
 * player holds no place and the base accepts the history's tournament status.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    internal class AskCaptchaWindfallPlayerHistoryAction : AskCaptchaTournamentAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast expects a BLPlayerPokerWindfallHistory row; any other selected type throws
            // InvalidCastException.
            var history = (BLPlayerPokerWindfallHistory)selectedObject;
            return !history.PlayerHasPlace &&
                   CheckTournamentStatus(history.Status);
        }
    }
}
