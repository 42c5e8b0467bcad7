/*
 * Hide variant of the lobby visibility action: it passes true to the base, so it sends visibility
 * false and stays inactive while IsVisible is already false.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    internal class HideTournamentAction : HideShowTournamentAction
    {
        public HideTournamentAction() : base(true)
        {
        }

        protected override string Permission => "Hide tournament from lobby (Tournament Explorer)";

        public override string GetCaption()
        {
            return "Hide tournament in lobby";
        }
    }
}
