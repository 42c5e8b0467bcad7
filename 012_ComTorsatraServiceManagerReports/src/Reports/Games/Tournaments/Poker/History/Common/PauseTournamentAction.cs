/*
 * Pauses a single tournament row, asking first for a message for players. CheckState allows the
 * action only for a tournament that is Running, LateRegistration or Seating. Execute shows a memo
 * dialog captioned with the action name and the tournament name. It then sends an asynchronous
 * pause call to the tournament's own server with one identifier and the text.
 */
using System.Linq;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class PauseTournamentAction : SingleSelectionAction
    {
        private readonly string caption;

        /// <summary>
        /// The caption is configurable, so the same action can appear under different labels. The
        /// dialog title reuses it.
        /// </summary>
        public PauseTournamentAction(string permission, string caption = "Pause tournament")
        {
            this.Permission = permission;
            this.caption = caption;
        }

        protected override string Permission { get; }

        public override string GetCaption()
        {
            return caption;
        }

        /// <summary>
        /// The selected object is cast without a check, so it must implement ITournamentHistory.
        /// The active-status list matches the one in PauseSelectedTournamentsAction.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            var tournament = (ITournamentHistory)selectedObject;
            var activeStatuses = new[]
            {
                TournamentStatus.Running,
                TournamentStatus.LateRegistration,
                TournamentStatus.Seating
            };

            return activeStatuses.Contains(tournament.Status);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var tournament = (ITournamentHistory)selectedObject;

            // The 500 passed here is the same limit the multi-selection form sets on its memo.
            var memoInputDialog = new MemoEditForm(500)
            {
                Text = GetCaption() + ": " + tournament.Name,
                GroupText = Resources.MESSAGE_FOR_PLAYERS
            };
            memoInputDialog.ShowDialog();

            // Only an explicit Cancel result stops the call; every other dialog result goes on to
            // pause.
            if (memoInputDialog.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // The call goes to tournament.Server rather than a server passed in. The single
            // identifier is still sent as an array, the same shape the multi-selection pause uses.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.PAUSE_TOURNAMENT, tournament.Server,
                TLConverter.PrepareGUIDArray(tournament.Guid), memoInputDialog.MemoText);
        }
    }
}
