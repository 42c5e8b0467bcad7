/*
 * Loads hand history for one tournament filtered to a set of gamers, by passing its fixed
 * tournament and gamer ids to the repository's opponent-statistics calls. The repository and Pager
 * come from the base HandHistoryLoader.
 */
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader
{
	internal class OpponentHandHistoryLoader : HandHistoryLoader
	{
		private readonly BLBaseGUID tournamentId;
		/// <summary>
		/// The array is kept by reference, so later changes to the caller's array show up in later
		/// requests.
		/// </summary>
		private readonly BLBaseGUID[] gamerIds;

		public OpponentHandHistoryLoader(BLBaseGUID tournamentId, BLBaseGUID[] gamerIds, IServer server)
			: base(server)
		{
			this.tournamentId = tournamentId;
			this.gamerIds = gamerIds;
		}

		protected override Task<ListCallResult<HistoryHand>> LoadHandsTask()
		{
			// Paged load; the repository attaches its stored query id.
			return repository.GetPlayerTournamentOpponentStatisticsHands(tournamentId, gamerIds, Pager);
		}

		public override Task<ListCallResult<HistoryHand>> SearchHand(long handOrMatchNumberPattern)
		{
			return repository.GetPlayerTournamentOpponentStatisticsHands(tournamentId, gamerIds, handOrMatchNumberPattern);
		}

		protected override Task<CallResult<HistoryHandsPage>> LoadHandsPageTask(HistoryHand hand)
		{
			// 100 is passed as maxCountRecord for the page lookup.
			return repository.GetPlayerTournamentOpponentStatisticsHandsPage(tournamentId, gamerIds, hand.Id, 100);
		}
	}
}
