/*
 * Single-selection action that registers a player in a live poker tournament. CheckState enables
 * it only while the tournament's live status equals the session constants' Announced status.
 * Execute passes the tournament id, tourney type, wallet and server to
 * RegisterTournamentPlayerActionLogic.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    internal class RegisterLiveTournamentPlayerAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Register player";
        }

        protected override string Permission => "Register player in live tournament";

        protected override bool CheckState(BLBase selectedObject)
        {
            var constants = SessionDataCache.Instance[selectedObject.Server].Constants;
            // The cast requires the selection to be a BLLivePokerTournament, otherwise it throws.
            var tournament = (BLLivePokerTournament)selectedObject;

            // A null or empty status disables the action before the comparison with Announced.
            return tournament.LiveTournamentStatus != null &&
                   !(tournament.LiveTournamentStatus.Equals(BLBaseGUID.EmptyGuid)) &&
                   tournament.LiveTournamentStatus.Equals(constants.TournamentStatuses.Announced);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var tournament = (BLLivePokerTournament) selectedObject;

            new RegisterTournamentPlayerActionLogic(tournament.TournamentId,
                tournament.TourneyType, tournament.WalletId, selectedObject.Server,
                typeof(BLTournamentPlayers))
                .Call();
        }
    }
}
