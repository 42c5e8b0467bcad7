/*
 * Base for the hide and show lobby actions on one selected sit'n'go info object. The constructor
 * flag fixes the direction of the action. CheckActionState enables the action only when three
 * things hold: the base check passes, the tournament's visibility is known, and that visibility
 * differs from the target. Execute sends an asynchronous visibility call to the tournament's own
 * server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    internal abstract class HideShowTournamentAction : SingleSelectionAction
    {
        private readonly bool hide;

        protected HideShowTournamentAction(bool hide)
        {
            this.hide = hide;
        }

        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            var checkActionState = base.CheckActionState(selectedObject);
            if (checkActionState != ActionState.ACTIVE)
                return checkActionState;
            
            // Despite the variable name this holds IsVisible; null means visibility is not known,
            // which yields UNKNOWN.
            var isTournamentHidden = ((BLBaseSitNGoInfo)selectedObject).IsVisible;
            if (isTournamentHidden == null)
                return ActionState.UNKNOWN;

            // Example: a hide action on a tournament with IsVisible false is INACTIVE because it
            // is already hidden; a show action with IsVisible true is INACTIVE likewise.
            if ((hide && isTournamentHidden == false) || (!hide && isTournamentHidden == true))
                return ActionState.INACTIVE;

            return ActionState.ACTIVE;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var tournament = (BLBaseSitNGoInfo)selectedObject;
            var type = tournament.GetType();
            var server = tournament.Server;
            // The last argument is the new visibility, so hide = true sends false; the selected
            // object's runtime type goes along with the call.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_TOURNAMENT_VISIBILITY, server,
                new object[] { TLConverter.PrepareGuid(tournament.Guid), !hide }, type);
        }
    }
}
