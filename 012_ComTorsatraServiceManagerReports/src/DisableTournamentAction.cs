/*
 * Reuses the sit'n'go disable action unchanged for poker tournaments. Only the checked permission
 * and the shown caption are overridden, so disabling works exactly as it does for sit'n'go
 * settings.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.
    Sit_N_Go;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.
    Poker.Settings.Tournaments
{
    class DisableTournamentAction : DisableSitNGoAction
    {
        protected override string Permission
        {
            get { return "Disable poker tournament schedule"; }
        }

        public override string GetCaption()
        {
            return "Disable tournament schedule";
        }
    }
}
