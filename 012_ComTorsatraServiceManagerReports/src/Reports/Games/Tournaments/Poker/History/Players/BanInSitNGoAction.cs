/*
 * Provides the ban action for sit'n'go players; it only changes the caption of the inherited
 * tournament ban action.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    class BanInSitNGoAction : BanInTournamentAction
    {
        public override string GetCaption()
        {
            return "Ban player";
        }
    }
}
