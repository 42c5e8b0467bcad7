/*
 * Variant of RegisterSitNGoPlayerAction for regular poker tournaments: it inherits the caption and
 * enabling checks, requires its own permission, and registers with BLTournamentPlayers.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    internal class RegisterTournamentPlayerAction : RegisterSitNGoPlayerAction
    {
        protected override string Permission
        {
            get { return "Register player in poker tournament (Server Explorer)"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            Execute(selectedObject, typeof(BLTournamentPlayers));
        }
    }
}
