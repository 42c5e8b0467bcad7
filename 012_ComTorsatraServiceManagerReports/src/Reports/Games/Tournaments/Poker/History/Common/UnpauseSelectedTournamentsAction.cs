/*
 * Lets an operator resume every paused tournament in a multi-row selection. The action is hidden
 * until at least two rows are selected. Execute counts the selected rows whose status is Paused
 * and shows that count in a confirmation box with Unpause and Cancel choices. It sends one
 * asynchronous continue call with all of those identifiers only when Unpause was chosen and the
 * count is above zero.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class UnpauseSelectedTournamentsAction : MultiSelectionReportAction
    {
        public UnpauseSelectedTournamentsAction(string permission)
        {
            this.Permission = permission;
        }

        protected override string Permission { get; }

        public override string GetCaption()
        {
            return "Unpause selected tournaments";
        }

        protected override ActionState CheckActionState(IReadOnlyList<BLBase> selectedObjects)
        {
            // One or no selected row hides the action. Larger selections defer to the base class's
            // checks.
            if (selectedObjects.Count <= 1)
            {
                return ActionState.Hidden;
            }

            return base.CheckActionState(selectedObjects);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Unlike the pause action, this filter keeps only Paused rows. Each row is still cast
            // to ITournamentHistory unconditionally.
            List<BLBaseGUID> pausedTournaments = selectedObjects
                .Cast<ITournamentHistory>()
                .Where(tournament => tournament.Status == TournamentStatus.Paused)
                .Select(tournament => tournament.Guid.GetBase())
                .ToList();

            string question = string.Format(Resources.Q_UNPAUSE_SELECTED_PAUSED_TOURNAMENTS, string.Format("<b>{0}</b>", pausedTournaments.Count));
            // The dialog returns the caption of the button that was pressed, which is compared
            // against the UNPAUSE resource string.
            string answer = MessageDialog.Show(question, GetCaption(), MessageBoxIcon.Asterisk, true,
                new[] { Resources.UNPAUSE, Resources.CANCEL }, null, true);
            // The confirmation is shown even when no selected row is paused. For example, with
            // zero paused rows, pressing Unpause still ends here without a server call.
            if (answer != Resources.UNPAUSE || pausedTournaments.Count == 0)
            {
                return;
            }
            
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CONTINUE_TOURNAMENT, server, new object[] { TLConverter.PrepareGUIDArray(pausedTournaments) });
        }
    }
}
