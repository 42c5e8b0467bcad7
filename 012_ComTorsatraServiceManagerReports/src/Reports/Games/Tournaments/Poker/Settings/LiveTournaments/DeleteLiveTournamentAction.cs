/*
 * Provides the delete action for a live poker tournament setting, building on the shared
 * tournament-setting delete action and enabling it only for settings still in their initial state.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    /// <summary>
    /// Deletes live tournament settings.
    /// </summary>
    internal class DeleteLiveTournamentAction : DeleteTournamentSettingAction
    {
        /// <summary>
        /// Get name of the action.
        /// </summary>
        /// <returns>Returns caption of the actin.</returns>
        public override string GetCaption()
        {
            return "Delete live tournament";
        }

        protected override string Permission => "Delete live tournament settings";

        /// <summary>
        /// Casts the selection to a live poker tournament, so any other object type throws
        /// InvalidCastException. Both the selected setting status and the live setting status must
        /// equal the server's Virgin constant; if either differs, for example a Closed setting, the
        /// action is disabled.
        /// </summary>
        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            var selected = (BLLivePokerTournament)selectedObject;
            var virgin = SessionDataCache.Instance[selectedObject.Server].Constants.TourneySettingsStatuses.Virgin;
            if (!selected.Status.Selected.Equals(virgin) || !selected.LiveSettingStatus.Equals(virgin))
            {
                return ActionState.Disabled;
            }

            return ActionState.Enabled;
        }
    }
}
