/*
 * Narrows the inherited CAPTCHA request action for player tournament history rows: it is disabled
 * for a player who already has a place, and otherwise defers to the base tournament status check.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
    class AskCaptchaTournamentPlayerHistoryAction : AskCaptchaTournamentAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            var player = (BLBasePlayerSitNGoHistory)selectedObject;
            // A placed player is no longer playing, so the status check is skipped entirely for
            // that player.
            if (player.PlayerHasPlace)
                return false;
            return CheckTournamentStatus(player.Status);
        }
    }
}
