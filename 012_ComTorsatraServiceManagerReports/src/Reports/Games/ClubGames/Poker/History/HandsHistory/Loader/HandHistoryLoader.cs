/*
 * Loads lists of poker hands and the details of single hands or Chinese poker matches through a
 * HandHistoryRepository, and tracks paging in a Pager of 100 records per page. The base loader has
 * no source of its own, so its list, page and search methods return empty results. CreateFromHand
 * picks a table or tournament loader that shares this loader's repository, caches and pager.
 * Details are cached per hand Id and per match number. A failed load shows an error message and is
 * not cached.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Details;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader
{
    internal partial class HandHistoryLoader
    {
        protected readonly HandHistoryRepository repository;

        /// <summary>
        /// Keyed by hand Id. It is filled only by LoadDetails and emptied on each LoadHands.
        /// </summary>
        private readonly IDictionary<BLBaseGUID, BLPokerHandHistoryDetails> handDetails;

        /// <summary>
        /// Keyed by match number alone and kept apart from the hand cache. It is filled only by
        /// LoadMatchDetails.
        /// </summary>
        private readonly IDictionary<long, BLPokerHandHistoryDetails> matchDetails;

        public Pager Pager { get; }

        protected const int RECORDS_COUNT_PER_PAGE = 100;

        public HandHistoryLoader(IServer server)
        {
            repository = new HandHistoryRepository(server);
            handDetails = new Dictionary<BLBaseGUID, BLPokerHandHistoryDetails>();
            matchDetails = new Dictionary<long, BLPokerHandHistoryDetails>();

            Pager = new Pager(RECORDS_COUNT_PER_PAGE);
        }

        /// <summary>
        /// Copies references, not contents, so derived loaders read and clear the same caches and
        /// move the same pager as the loader they came from.
        /// </summary>
        protected HandHistoryLoader(HandHistoryLoader loader)
        {
            repository = loader.repository;
            handDetails = loader.handDetails;
            matchDetails = loader.matchDetails;

            Pager = loader.Pager;
        }

        /// <summary>
        /// A null TournamentId selects the table loader; any other value selects the tournament
        /// loader, which also gets the tournament id.
        /// </summary>
        public HandHistoryLoader CreateFromHand(HistoryHand hand) => hand.TournamentId == null
            ? (HandHistoryLoader)new TableHandHistoryLoader(hand.TableId, this)
            : new TournamentHandHistoryLoader(hand.TableId, hand.TournamentId, this);

        /// <summary>
        /// The plain loader has no source of its own: its hands come from a report or a search, so
        /// it loads nothing.
        /// </summary>
        protected virtual Task<ListCallResult<HistoryHand>> LoadHandsTask() => Task.FromResult(ListCallResult<HistoryHand>.EmptyList);

        public virtual Task<ListCallResult<HistoryHand>> SearchHand(long handOrMatchNumberPattern) => Task.FromResult(ListCallResult<HistoryHand>.EmptyList);

        protected virtual Task<CallResult<HistoryHandsPage>> LoadHandsPageTask(HistoryHand hand) => Task.FromResult(CallResult<HistoryHandsPage>.Empty);

        public async Task<ListCallResult<HistoryHand>> LoadHands()
        {
            // The caches are emptied on every list load. LoadHandsPage does not clear them, so
            // details stay cached while moving between pages.
            handDetails.Clear();
            matchDetails.Clear();
            var result = await LoadHandsTask();
            // The total is set on every successful load, so each reload takes its own count.
            if (result.IsLoaded)
            {
                Pager.TotalRecords = (int)result.TotalRecords;
            }

            return result;
        }

        public async Task<ListCallResult<HistoryHand>> LoadHandsPage(HistoryHand hand)
        {
            var result = await LoadHandsPageTask(hand);
            if (!result.IsLoaded)
            {
                return ListCallResult<HistoryHand>.EmptyList;
            }

            // Page loads take both the total and the current page from the server response rather
            // than from local paging state.
            Pager.TotalRecords = (int)result.Value.ResultCount;
            // The offset is turned into a 1-based page number. Offset 0 gives page 1, offset 200
            // gives 2 + 1 = 3, and offset 150 rounds up from 1.5 to 2, which also gives page 3.
            Pager.CurrentPage = (int)System.Math.Ceiling(result.Value.Offset / (double)RECORDS_COUNT_PER_PAGE) + 1;
            return new ListCallResult<HistoryHand>(result.Value.Hands);
        }

        public async Task<CallResult<BLPokerHandHistoryDetails>> LoadDetails(HistoryHand hand)
        {
            var handId = hand.Id;
            if (handDetails.ContainsKey(handId))
            {
                return new CallResult<BLPokerHandHistoryDetails>(handDetails[handId]);
            }

            var handDetailsResult = await repository.GetPokerHandHistoryDetails(
                hand.TableId,
                hand.TournamentId,
                hand.Number);
            // Only a loaded, non-null result is cached. Anything else falls through to the error
            // message and Empty, so the next call asks the repository again.
            if (handDetailsResult.IsLoaded && handDetailsResult.Value != null)
            {
                handDetails[handId] = handDetailsResult.Value;
                return new CallResult<BLPokerHandHistoryDetails>(handDetailsResult.Value);
            }

            MessageHelper.ShowErrorMessage(Resources.ERR_LOAD_DETAILED_HAND_HISTORY);
            return CallResult<BLPokerHandHistoryDetails>.Empty;
        }

        public async Task<CallResult<BLPokerHandHistoryDetails>> LoadMatchDetails(ChinesePokerHand hand)
        {
            var matchNumber = hand.MatchNumber;
            if (matchDetails.ContainsKey(matchNumber))
            {
                return new CallResult<BLPokerHandHistoryDetails>(matchDetails[matchNumber]);
            }

            // The repository is called with the hand's table and tournament ids plus the match
            // number. The cache key, however, is the match number only.
            var matchDetailsResult = await repository.GetChinesePokerMatchHistoryDetails(
                hand.TableId,
                hand.TournamentId,
                matchNumber);
            if (matchDetailsResult.IsLoaded && matchDetailsResult.Value != null)
            {
                matchDetails[matchNumber] = matchDetailsResult.Value;
                return new CallResult<BLPokerHandHistoryDetails>(matchDetailsResult.Value);
            }

            MessageHelper.ShowErrorMessage(Resources.ERR_LOAD_DETAILED_HAND_HISTORY);
            return CallResult<BLPokerHandHistoryDetails>.Empty;
        }
    }
}
