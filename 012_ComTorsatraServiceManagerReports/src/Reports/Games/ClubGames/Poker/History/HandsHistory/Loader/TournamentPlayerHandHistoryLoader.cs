/*
 * Loads one player's hand history within a tournament by passing the stored tournament and player
 * ids to the inherited repository. It serves the paged list, the hand or match number search and
 * the page around a given hand. Unlike the table loader it has no date range, and both ids are
 * fixed at construction.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader
{
    internal class TournamentPlayerHandHistoryLoader : HandHistoryLoader
    {
        private readonly BLBaseGUID tournamentId;
        private readonly BLBaseGUID playerId;

        public TournamentPlayerHandHistoryLoader(BLBaseGUID tournamentId, BLBaseGUID playerId, IServer server)
            : base(server)
        {
            this.tournamentId = tournamentId;
            this.playerId = playerId;
        }

        protected override Task<ListCallResult<HistoryHand>> LoadHandsTask()
        {
            return repository.GetTournamentPlayerHandsHistory(tournamentId, playerId, Pager);
        }

        public override Task<ListCallResult<HistoryHand>> SearchHand(long handOrMatchNumberPattern)
        {
            return repository.GetTournamentPlayerHandsHistory(tournamentId, playerId, handOrMatchNumberPattern);
        }

        protected override Task<CallResult<HistoryHandsPage>> LoadHandsPageTask(HistoryHand hand)
        {
            // The hand's Id and the constant 100 go to the repository unchanged.
            return repository.GetTournamentPlayerHandsHistoryPage(tournamentId, playerId, hand.Id, 100);
        }
    }
}
