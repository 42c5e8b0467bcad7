/*
 * Show counterpart of HideSitNGoAction: the base receives false instead of true, and the
 * permission and caption refer to showing the sit'n'go in the lobby from the Sit'n'Go Explorer.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.SitNGoSummaryInfo
{
    /// <summary>
    /// <para> Show Sit'n'Go  action class.</para>
    /// </summary>
    internal class ShowSitNGoAction : HideShowTournamentAction
    {
        public ShowSitNGoAction()
            : base(false)
        {
        }
        protected override string Permission => "Show sit'n'go in lobby (Sit'n'Go Explorer)";

        public override string GetCaption()
        {
            return "Show sit'n'go in lobby";
        }
    }
}
