/*
 * Lets an operator pause every active tournament in a multi-row selection with one shared message
 * for players. The action is hidden until at least two rows are selected. Execute keeps only the
 * selected rows whose status counts as active and counts them for the confirmation form. If the
 * form returns OK, it sends one asynchronous pause call for all of those identifiers, together
 * with the typed message.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class PauseSelectedTournamentsAction : MultiSelectionReportAction
    {
        public PauseSelectedTournamentsAction(string permission)
        {
            this.Permission = permission;
        }

        protected override string Permission { get; }

        public override string GetCaption()
        {
            return "Pause selected tournaments";
        }

        /// <summary>
        /// Zero or one selected row hides the action. Any larger selection falls through to the
        /// base class's own checks.
        /// </summary>
        protected override ActionState CheckActionState(IReadOnlyList<BLBase> selectedObjects)
        {
            if (selectedObjects.Count <= 1)
            {
                return ActionState.Hidden;
            }

            return base.CheckActionState(selectedObjects);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Every selected row is cast to ITournamentHistory, so a row of another type would
            // throw here. Rows that are not active are dropped silently, so the count shown in the
            // form can be lower than the selection size.
            List<BLBaseGUID> activeTournaments = selectedObjects
                .Cast<ITournamentHistory>()
                .Where(IsActiveTournament)
                .Select(tournament => tournament.Guid.GetBase())
                .ToList();

            PauseSelectedTournamentsForm form = new PauseSelectedTournamentsForm(activeTournaments.Count);
            // Only OK continues. When the active count is zero, the form disables its Pause
            // button, the only control that returns OK.
            if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            SimplifiedServiceCall.AsyncCall(MethodIdCM.PAUSE_TOURNAMENT, server, new object[]
            {
                TLConverter.PrepareGUIDArray(activeTournaments),
                form.Message
            });
        }

        /// <summary>
        /// Running, LateRegistration and Seating are the statuses treated as active.
        /// PauseTournamentAction.CheckState keeps the same list separately, so a change here must
        /// also be made there.
        /// </summary>
        private static bool IsActiveTournament(ITournamentHistory tournament)
        {
            var activeStatuses = new[]
            {
                TournamentStatus.Running,
                TournamentStatus.LateRegistration,
                TournamentStatus.Seating
            };

            return activeStatuses.Contains(tournament.Status);
        }
    }
}
