using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    /// <summary>
    /// Action to enable poker live tournament.
    /// </summary>
    class EnableLiveTournamentSettingAction : SingleSelectionAction
    {
        protected override string Permission => "Enable live tournament";

        /// <summary>
        /// Gets name of the action.
        /// </summary>
        /// <returns>Returns the name.</returns>
        public override string GetCaption()
        {
            return "Enable live tournament";
        }

        /// <summary>
        /// Check if we can enable tournament.
        /// </summary>
        /// <param name="selectedObject">Selected object.</param>
        /// <returns>True if we can enable.</returns>
        protected override bool CheckState(BLBase selectedObject)
        {
            ServerConstants.BLTourneySettingsStatuses statuses = SessionDataCache.Instance[selectedObject.Server].Constants.TourneySettingsStatuses;
            var selected = ((BLLivePokerTournament)selectedObject);

            // Enabling is offered only while the live setting status is still Virgin. The general
            // setting status is not checked here, unlike in delete.
            return selected.LiveSettingStatus.Equals(statuses.Virgin);
        }

        /// <summary>
        /// Open control for publish live tournament.
        /// </summary>
        /// <param name="selectedObject">Selected object.</param>
        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            var tournamentSetting = (BLLivePokerTournament)selectedObject;
            // The status text is captured now and passed on. The settings view therefore shows the
            // status as it was when the action was started.
            string tournamentStatus = tournamentSetting.Status.GetCurrentItemText;
            // These are the generic poker tournament setting permissions. They are not the live
            // tournament permissions used by OpenLiveTournamentAction.
            const string editPermission = "Edit poker tournament setting";
            const string viewPermission = "View poker tournament setting";

            // The setting logic decides whether the button says Edit or View, and it opens the
            // settings view. The schedule window then reuses it.
            var openSettingLogic = new EnableLiveTournamentSettingActionLogic(server, tournamentSetting, tournamentStatus, editPermission, viewPermission);
            var enableLiveTournamentActionLogic = new EnableLiveTournamentActionLogic(tournamentSetting, openSettingLogic);
            enableLiveTournamentActionLogic.Call();
        }
    }
}
