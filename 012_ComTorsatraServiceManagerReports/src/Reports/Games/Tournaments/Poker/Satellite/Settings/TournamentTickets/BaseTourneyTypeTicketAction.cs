/*
 * Base for ticket actions tied to one tourney type. CheckActionState first defers to the
 * single-selection checks, then requires the selected ticket's type to match GetTourneyType, and
 * only then asks the subclass's Check. Subclasses supply the type and the extra rule.
 */
using TourneyTypes = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.TourneyTypes;
using BLBase = Com.Torsatra.ServiceManager.BizLogic.BLBase;
using ActionState = Com.Torsatra.ServiceManager.ReportsBase.ActionState;
using SingleSelectionAction = Com.Torsatra.ServiceManager.ReportsBase.SingleSelectionAction;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    internal abstract class BaseTourneyTypeTicketAction : SingleSelectionAction
    {
        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            var actionState = base.CheckActionState(selectedObject);
            if (actionState != ActionState.Enabled)
            {
                return actionState;
            }

            // Direct cast: a selected object that is not a BLTournamentTicket throws here instead
            // of yielding a state.
            var tournamentTicket = (BLTournamentTicket) selectedObject;

            // TournamentType is nullable, so a ticket with no type never equals the subclass's
            // type and ends as IncorrectSelectedObject.
            if (tournamentTicket.TournamentType == GetTourneyType())
            {
                // A matching type with a failed Check gives InvalidSelectedObject, kept apart from
                // the wrong-type case below.
                return Check(tournamentTicket) ? ActionState.Enabled : ActionState.InvalidSelectedObject;
            }

            return ActionState.IncorrectSelectedObject;
        }

        protected abstract TourneyTypes GetTourneyType();

        protected abstract bool Check(BLTournamentTicket tournamentTicket);
    }
}
