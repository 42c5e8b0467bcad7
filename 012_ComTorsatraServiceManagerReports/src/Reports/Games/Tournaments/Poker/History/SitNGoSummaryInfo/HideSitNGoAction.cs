/*
 * Hide variant of the shared hide/show lobby action: it passes true to the base constructor, the
 * opposite of ShowSitNGoAction, and its permission and caption name hiding the sit'n'go from the
 * lobby.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.SitNGoSummaryInfo
{
    /// <summary>
    /// <para> Hide Sit'n'Go action class.</para>
    /// </summary>
    internal class HideSitNGoAction : HideShowTournamentAction
    {
        public HideSitNGoAction()
            : base(true)
        {
        }
        protected override string Permission => "Hide sit'n'go from lobby (Sit'n'Go Explorer)";

        public override string GetCaption()
        {
            return "Hide sit'n'go in lobby";
        }
    }
}
