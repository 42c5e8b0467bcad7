/*
 * Resumes a single paused tournament after a yes/no confirmation. CheckState allows the action
 * only when the row's status is Paused. Execute looks up a display name for the tournament's type
 * in the tourney-type dictionary of that tournament's server, and puts it into the confirmation
 * question. It then sends an asynchronous continue call carrying the one identifier to that
 * server.
 */
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class UnpauseTournamentAction : SingleSelectionAction
    {
        private readonly string caption;

        public UnpauseTournamentAction(string permission, string caption = "Unpause tournament")
        {
            this.Permission = permission;
            this.caption = caption;
        }

        public override string GetCaption()
        {
            return caption;
        }

        protected override string Permission { get; }

        /// <summary>
        /// The cast assumes every selected object implements ITournamentHistory.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            ITournamentHistory tournament = (ITournamentHistory)selectedObject;
            return TournamentStatus.Paused == tournament.Status;
        }

        protected override void Execute(BLBase selectedObject)
        {
            ITournamentHistory tournament = (ITournamentHistory) selectedObject;
            // The dictionary is fetched for the tournament's own server, so the type names match
            // that server's data.
            var tourneyTypeDictionary = AllDictionaries.Instance.GetDictionary("DYID_TOURNEY_TYPE", tournament.Server);

            // Only an explicit No cancels; any other result continues.
            if (MessageHelper.ShowQuestionMessage(string.Format(Resources.Q_CONTINUE_TOURNAMENT, tourneyTypeDictionary[tournament.TourneyType])) == DialogResult.No)
            {
                return;
            }

            // The one identifier is wrapped in an array, the same shape
            // UnpauseSelectedTournamentsAction sends for many tournaments.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CONTINUE_TOURNAMENT, tournament.Server, new object[] { TLConverter.PrepareGUIDArray(tournament.Guid) });
        }
    }
}
