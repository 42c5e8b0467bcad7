/*
 * Loads a tournament table's hand history by passing its stored tournament id, table id and date
 * range to the inherited repository. It serves the three requests the base loader delegates: the
 * paged hand list, a search by hand or match number, and the page around one hand. The repository
 * calls take the tournament id first, even though both constructors take the table id first.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader
{
    internal class TournamentHandHistoryLoader : HandHistoryLoader
    {
        private readonly BLBaseGUID tableId;
        private readonly BLBaseGUID tournamentId;
        private readonly BLDateTimeRange dateRange;

        public TournamentHandHistoryLoader(BLBaseGUID tableId, BLBaseGUID tournamentId, BLDateTimeRange dateRange, IServer server)
            : base(server)
        {
            this.tableId = tableId;
            this.tournamentId = tournamentId;
            this.dateRange = dateRange;
        }

        /// <summary>
        /// This constructor leaves dateRange unset, so LoadHandsTask passes its default of null.
        /// The base is built from the given loader rather than from a server.
        /// </summary>
        public TournamentHandHistoryLoader(BLBaseGUID tableId, BLBaseGUID tournamentId, HandHistoryLoader loader)
            : base(loader)
        {
            this.tableId = tableId;
            this.tournamentId = tournamentId;
        }

        protected override Task<ListCallResult<HistoryHand>> LoadHandsTask()
        {
            return repository.GetTournamentHandsHistory(tournamentId, tableId, dateRange, Pager);
        }

        public override Task<ListCallResult<HistoryHand>> SearchHand(long handOrMatchNumberPattern)
        {
            return repository.GetTournamentHandsHistory(tournamentId, tableId, handOrMatchNumberPattern);
        }

        protected override Task<CallResult<HistoryHandsPage>> LoadHandsPageTask(HistoryHand hand)
        {
            return repository.GetTournamentHandsHistoryPage(tournamentId, tableId, hand.Id, 100);
        }
    }
}
