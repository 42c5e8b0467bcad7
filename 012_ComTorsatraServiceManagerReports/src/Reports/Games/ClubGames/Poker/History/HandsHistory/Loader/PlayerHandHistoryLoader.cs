/*
 * Loads the hand history of one game session by binding its id to the repository's player-hands
 * calls for paged loads, searches and page lookups. The repository and Pager come from the base
 * HandHistoryLoader.
 */
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader
{
	internal class PlayerHandHistoryLoader : HandHistoryLoader
	{
		private readonly BLBaseGUID gameSessionId;

		public PlayerHandHistoryLoader(BLBaseGUID gameSessionId, IServer server)
			: base(server)
		{
			this.gameSessionId = gameSessionId;
		}

		protected override Task<ListCallResult<HistoryHand>> LoadHandsTask()
		{
			return repository.GetPlayersPokerHandsHistory(gameSessionId, Pager);
		}

		public override Task<ListCallResult<HistoryHand>> SearchHand(long handOrMatchNumberPattern)
		{
			// A search sends no query id, but any id in its reply replaces the stored one.
			return repository.GetPlayersPokerHandsHistory(gameSessionId, handOrMatchNumberPattern);
		}

		protected override Task<CallResult<HistoryHandsPage>> LoadHandsPageTask(HistoryHand hand)
		{
			// 100 is passed as maxCountRecord for the page lookup.
			return repository.GetPlayersPokerHandsHistoryPage(gameSessionId, hand.Id, 100);
		}
	}
}
