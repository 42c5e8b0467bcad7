/*
 * Show variant of the lobby visibility action: it passes false to the base, so it sends visibility
 * true and stays inactive while IsVisible is already true.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    internal class ShowTournamentAction : HideShowTournamentAction
    {
        public ShowTournamentAction() : base(false)
        {
        }

        protected override string Permission => "Show tournament in lobby (Tournament Explorer)";

        public override string GetCaption()
        {
            return "Show tournament in lobby";
        }
    }
}
