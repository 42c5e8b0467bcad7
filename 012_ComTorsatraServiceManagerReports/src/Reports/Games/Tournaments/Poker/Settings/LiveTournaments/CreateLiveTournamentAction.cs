using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    /// <summary>
    /// Create new live tournament.
    /// </summary>
    class CreateLiveTournamentAction : ServerTreeAction
    {
        /// <summary>
        /// Gets action name.
        /// </summary>
        /// <returns>Returns caption.</returns>
        public override string GetCaption()
        {
            return "Create live tournament";
        }

        /// <summary>
        /// This permission string gates the whole action, separately from the edit and view
        /// permissions used when opening settings.
        /// </summary>
        protected override string Permission => "Create live tournament";

        /// <summary>
        /// Call live tournament settings view.
        /// </summary>
        /// <param name="server">Server ref.</param>
        protected override void Execute(IServer server)
        {
            // Both permission arguments are null here, unlike the open and enable paths, which
            // pass edit and view permission names. Create is called instead of Call, so no
            // existing tournament id or status is involved.
            var action = new OpenPokerLiveTournamentSettingActionLogic(server, null, null);
            action.Create();
        }
    }
}
