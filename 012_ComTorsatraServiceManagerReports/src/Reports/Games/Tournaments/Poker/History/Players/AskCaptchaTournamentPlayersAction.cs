/*
 * Limits the captcha-request action for tournament players to players who have no place yet and
 * whose tournament status passes the inherited status check.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    class AskCaptchaTournamentPlayersAction : AskCaptchaTournamentAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast throws InvalidCastException if the selected object is not a
            // BLBaseTournamentPlayers.
            var tournamentPlayer = (BLBaseTournamentPlayers)selectedObject;
            return !tournamentPlayer.HasPlace && CheckTournamentStatus(tournamentPlayer.TournamentStatus);
        }
    }
}
