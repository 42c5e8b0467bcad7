/*
 * Register-player action for sit'n'go entries, guarded by its own permission. Its checks and
 * execution repeat RegisterSitNGoPlayerAction: free seats, one of four statuses, then registration
 * through RegisterTournamentPlayerActionLogic with BLSitNGoPlayers.
 */
using System;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    internal class RegisterSitNGoPlayerForSitNGoAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Register player";
        }

        protected override string Permission
        {
            // Distinct from the Server Explorer action's permission, so access to each entry point
            // is granted separately.
            get { return "Register player in sit'n'go (Sit'n'Go Explorer)"; }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            ITournamentHistory history = (ITournamentHistory)selectedObject;
            // A full table returns false before the status is examined.
            if (history.RegisteredPlayers == history.MaxPlayers)
                return false;
            return new[] { TournamentStatus.Announced, TournamentStatus.Registering, TournamentStatus.Seating, TournamentStatus.LateRegistration }.Contains(history.Status);
        }

        protected override void Execute(BLBase selectedObject)
        {
            Execute(selectedObject, typeof(BLSitNGoPlayers));
        }

        /// <summary>
        /// Reads the server straight from the history entry instead of a local variable; the call
        /// is otherwise the same.
        /// </summary>
        protected static void Execute(BLBase selectedObject, Type type)
        {
            ITournamentHistory history = (ITournamentHistory)selectedObject;
            new RegisterTournamentPlayerActionLogic(history.Guid, history.TourneyType, history.WalletId, history.Server, type).Call();
        }
    }
}
