/*
 * Action on a poker sit'n'go history entry that registers a player. It is enabled only while seats
 * remain and the status is Announced, Registering, Seating or LateRegistration. Executing it
 * passes the tournament guid, tourney type, wallet and server to
 * RegisterTournamentPlayerActionLogic with BLSitNGoPlayers as the player type. Subclasses reuse
 * the static Execute with another type.
 */
using System;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    internal class RegisterSitNGoPlayerAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Register player";
        }

        /// <summary>
        /// Subclasses override this to require a different permission while keeping the same
        /// checks.
        /// </summary>
        protected override string Permission
        {
            get { return "Register player in poker sit'n'go (Server Explorer)"; }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            ITournamentHistory history = (ITournamentHistory) selectedObject;
            // Only equality is tested: 9 of 9 players disables the action, while any other count
            // falls through to the status check.
            if (history.RegisteredPlayers == history.MaxPlayers)
                return false;
            return new[] {TournamentStatus.Announced, TournamentStatus.Registering, TournamentStatus.Seating, TournamentStatus.LateRegistration}.Contains(history.Status);
        }

        protected override void Execute(BLBase selectedObject)
        {
            Execute(selectedObject, typeof(BLSitNGoPlayers));
        }

        /// <summary>
        /// Static and type-parameterised so derived actions can register with their own players
        /// type. The selected object must implement ITournamentHistory, otherwise the cast throws.
        /// </summary>
        protected static void Execute(BLBase selectedObject, Type type)
        {
            ITournamentHistory history = (ITournamentHistory)selectedObject;
            IServer server = history.Server;
            new RegisterTournamentPlayerActionLogic(history.Guid, history.TourneyType, history.WalletId, server, type).Call();
        }
    }
}
