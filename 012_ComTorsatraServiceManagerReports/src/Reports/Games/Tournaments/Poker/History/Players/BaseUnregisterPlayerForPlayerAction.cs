/*
 * Unregisters the selected tournament players from the history report in one asynchronous server
 * call. CheckState and Execute share GetAvailableTournamentPlayerIds. The action is therefore
 * enabled exactly when at least one selected player is registered in a tournament that is
 * announced or registering, and only those players are sent after the user confirms.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// Окно снятия заявки игрока с турнира для всего состава игроков турнира.
    /// </summary>
    class BaseUnregisterPlayerForPlayerAction<T> : MultiSelectionReportAction where T : IUnregisterPlayerForPlayer
    {
        /// <summary>
        /// Not set in this class. Its value is inserted into the confirmation text, with an s
        /// appended in the multi-player message.
        /// </summary>
        protected string tourneyTypeName;
        public override string GetCaption ()
        {
            return "Unregister player";
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetAvailableTournamentPlayerIds(selectedObjects).Count > 0;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var tournamentPlayerGuids = GetAvailableTournamentPlayerIds(selectedObjects);
            if (!ConfirmationDialog(tournamentPlayerGuids.Count))
            {
                return;
            }

            // The GUIDs go as one array argument, and typeof(T) is passed along with the call.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.UNREGISTER_TOURNAMENT_PLAYERS_FROM_HISTORY, server, new object[] { TLConverter.PrepareGUIDArray(tournamentPlayerGuids) }, typeof(T));
        }

        private ICollection<BLBaseGUID> GetAvailableTournamentPlayerIds(IList<BLBase> selectedObjects)
        {
            var tournamentPlayerGuids = new List<BLBaseGUID>();
            // The server is taken from the first selected object, so selectedObjects must not be
            // empty; First throws InvalidOperationException otherwise.
            var server = selectedObjects.First().Server;

            var tournamentPlayerStatusConsts = SessionDataCache.Instance[server].Constants.TournamentPlayerStatus;

            // Cast<T> throws InvalidCastException when a selected object does not implement T.
            foreach (var selectedObject in selectedObjects.ToList().Cast<T>())
            {
                var tourneyStatus = selectedObject.Status;

                if (selectedObject.TournamentPlayerStatus.Selected.Equals(tournamentPlayerStatusConsts.Registered))
                {
                    if (tourneyStatus == TournamentStatus.Announced || tourneyStatus == TournamentStatus.Registering)
                    {
                        tournamentPlayerGuids.Add(selectedObject.TournamentPlayerId);
                    }
                }
            }

            return tournamentPlayerGuids;
        }

        private bool ConfirmationDialog(int tournamentPlayerGuidsCount)
        {
            // One player gives the single-player question. Three players with tourneyTypeName
            // "tournament" give the mass question with 3 and "tournaments". Only a Yes answer
            // returns true.
            return
                MessageHelper.ShowQuestionMessage(tournamentPlayerGuidsCount == 1
                    ? string.Format(Resources.QUESTION_UNREGISTER_PLAYER_FOR_PLAYER_MESSAGE,tourneyTypeName)
                    : string.Format(Resources.QUESTION_MASS_UNREGISTER_PLAYERS_FOR_PLAYER_MESSAGE, tournamentPlayerGuidsCount, tourneyTypeName+"s")) == System.Windows.Forms.DialogResult.Yes;
        }
    }
}
