/*
 * Single-selection action on a tournament history row that opens the tournament-wide chat dialog.
 * It is allowed only while the tournament has one of the listed active statuses.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal class SendChatMessageTournamentAction : SingleSelectionAction
    {
        /// <summary>
        /// The caller can override the permission text; the getter-only property is assigned here.
        /// </summary>
        public SendChatMessageTournamentAction(string permission = "Send message to tournament tables chat (Server Explorer)")
        {
            Permission = permission;
        }

        public override string GetCaption()
        {
            return "Send message to chat";
        }

        protected override string Permission { get; }

        protected override bool CheckState(BLBase selectedObject)
        {
            var tournament = (ITournamentHistory)selectedObject;
            // Enabled only for these six statuses. The selected object is cast to
            // ITournamentHistory, so it must implement that interface.
            var tournamentStatuses = new[]
            {
                TournamentStatus.Seating,
                TournamentStatus.LateRegistration,
                TournamentStatus.Running,
                TournamentStatus.Paused,
                TournamentStatus.Dealing,
                TournamentStatus.Cancelling
            };
            return tournamentStatuses.Contains(tournament.Status);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var tournament = (ITournamentHistory)selectedObject;
            // The server comes from the tournament itself, and each run creates a new logic
            // object.
            new SendChatMessageToTournamentActionLogic(tournament.Server).Call(tournament);
        }
    }
}
