/*
 * Enables the inherited CAPTCHA history view for a player tournament history row only when that
 * row reports a CAPTCHA; any other row type fails the cast.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
    class ViewCaptchaHistoryTournamentPlayerHistoryAction : ViewCaptchaHistoryTournamentAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            return ((BLBasePlayerSitNGoHistory)selectedObject).HasCaptcha;
        }
    }
}
