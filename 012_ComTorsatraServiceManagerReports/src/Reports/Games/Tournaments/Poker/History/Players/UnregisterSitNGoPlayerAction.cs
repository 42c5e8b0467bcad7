/*
 * Lets an operator unregister one or more selected players from a sit'n'go with a single server
 * call. CheckState and Execute both run the selection through GetAvailablePlayerGuids, so the
 * action is enabled only when at least one selected player qualifies, and only qualifying players
 * are sent. Execute first asks for confirmation, worded by how many players qualify, and then
 * queues an asynchronous unregister request carrying their GUIDs.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// <para> Unregister tournament player action.</para>
    /// </summary>
    internal class UnregisterSitNGoPlayerAction : MultiSelectionReportAction
    {
        #region Basic methods

        protected override string Permission => "Unregister player from sit'n'go (Sit'n'Go Explorer)";

        public override string GetCaption()
        {
            return "Unregister player";
        }
        #endregion

        /// <summary>
        /// Any one qualifying row is enough; for example, three selected rows with one registered
        /// player in an announced sit'n'go give a count of 1 and enable the action.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetAvailablePlayerGuids(selectedObjects).Count > 0;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var tournamentPlayerGuids = GetAvailablePlayerGuids(selectedObjects);

            // Declining the dialog returns before any request is built, so nothing reaches the
            // server.
            if (!ConfirmationDialog(tournamentPlayerGuids.Count))
                return;

            // The call is not awaited, and the type of the first selected object stands for the
            // whole selection.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.UNREGISTER_TOURNAMENT_PLAYERS_FROM_LIST, server, new object[] { TLConverter.PrepareGuidArray(tournamentPlayerGuids) }, selectedObjects.First().GetType());
        }

        private static IReadOnlyList<BLBaseGUID> GetAvailablePlayerGuids(IList<BLBase> selectedObjects)
        {
            var availablePlayerGuids = new List<BLBaseGUID>();

            foreach (BLBase selectedObject in selectedObjects)
            {
                // The cast throws if a selected object is not a tournament player row.
                BLBaseTournamentPlayers tournamentPlayer = (BLBaseTournamentPlayers)selectedObject;
                TournamentStatus status = tournamentPlayer.TournamentStatus;
                // A player qualifies only while its own status is Registered and the event's
                // status is Announced or Registering; every other combination is skipped silently.
                if (tournamentPlayer.StatusType == TournamentPlayerStatus.Registered &&
                    (status == TournamentStatus.Announced || status == TournamentStatus.Registering))
                {
                    availablePlayerGuids.Add(selectedObject.Guid.GetBase());
                }
            }
            return availablePlayerGuids;
        }

        private bool ConfirmationDialog(int tournamentPlayerGuidsCount)
        {
            // One player gets the single-player question; for example, 4 players get the mass
            // question with 4 formatted into it.
            string questionMessage = tournamentPlayerGuidsCount == 1 ? Resources.QUESTION_UNREGISTER_PLAYER_MESSAGE : string.Format(Resources.QUESTION_MASS_UNREGISTER_PLAYERS_MESSAGE, tournamentPlayerGuidsCount);
            return MessageHelper.ShowQuestionMessage(questionMessage) == DialogResult.Yes;
        }
    }
}
