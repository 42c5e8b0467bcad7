/*
 * Enables the captcha history view for a windfall player history row only when that row has a
 * captcha.
 */
using System.Collections.Concurrent;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    internal class ViewCaptchaHistoryWindfallPlayerHistoryAction : ViewCaptchaHistoryTournamentAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            // Throws InvalidCastException unless the selected row is a
            // BLPlayerPokerWindfallHistory.
            return ((BLPlayerPokerWindfallHistory)selectedObject).HasCaptcha;
        }
    }
}
