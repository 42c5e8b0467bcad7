/*
 * Deletes the selected tournament tickets on the server after the user confirms. The action is
 * offered only while every selected ticket is still Active or Inactive.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    internal class DeleteTicketsAction : MultiSelectionReportAction {
        public override string GetCaption() => "Delete tickets";
        protected override string Permission => "Delete poker tournament tickets (Server Explorer)";

        /// <summary>
        /// All means a single ticket in any other status disables the action; an empty selection
        /// passes, and a non-ticket object makes Cast throw.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
            => selectedObjects.Cast<BLTournamentTicket>().All(ticket => ticket.Status is TicketStatus.Active or TicketStatus.Inactive);

        protected override void Execute(IList<BLBase> selectedObjects, IServer server) {
            // Only an explicit No cancels; any other dialog result goes on to the delete.
            if (MessageHelper.ShowQuestionMessage(Resources.Q_DELETE_TOURNAMENT_TICKETS) == System.Windows.Forms.DialogResult.No) {
                return;
            }
            // The returned task is not awaited, so Execute returns before the server answers.
            SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_TOURNAMENT_TICKETS, server,
                new object[] { TLConverter.PrepareGUIDArray(selectedObjects) }, typeof(BLTournamentTicket));
        }
    }
}
