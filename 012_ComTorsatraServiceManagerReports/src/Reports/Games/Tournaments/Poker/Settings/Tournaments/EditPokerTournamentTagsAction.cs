/*
 * Reuses the poker sit'n'go tag-editing action for poker tournament settings, changing only the
 * permission name that gates it.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
    class EditPokerTournamentTagsAction : EditPokerSitNGoTagsAction
    {
        protected override string Permission
        {
            get { return "Edit tags for poker tournament setting"; }
        }
    }
}
