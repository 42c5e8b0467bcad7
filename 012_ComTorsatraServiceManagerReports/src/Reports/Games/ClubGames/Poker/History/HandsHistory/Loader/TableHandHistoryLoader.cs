/*
 * Loads the hand history of one table within a date range, passing both to the repository's table
 * calls. Searches and page lookups use only the table id. The repository and Pager come from the
 * base HandHistoryLoader.
 */
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader
{
	internal class TableHandHistoryLoader : HandHistoryLoader
	{
		private readonly BLBaseGUID tableId;
		private readonly BLDateTimeRange dateRange;

		public TableHandHistoryLoader(BLBaseGUID tableId, BLDateTimeRange dateRange, IServer server)
			: base(server)
		{
			this.tableId = tableId;
			this.dateRange = dateRange;
		}

		/// <summary>
		/// Passes an existing loader to the base constructor and binds a new table id. No date
		/// range is assigned here.
		/// </summary>
		public TableHandHistoryLoader(BLBaseGUID tableId, HandHistoryLoader loader)
			: base(loader)
		{
			this.tableId = tableId;
		}

		protected override Task<ListCallResult<HistoryHand>> LoadHandsTask()
		{
			// The date range applies only to paged loads, not to searches or page lookups.
			return repository.GetPokerHandsHistory(tableId, dateRange, Pager);
		}

		public override Task<ListCallResult<HistoryHand>> SearchHand(long handOrMatchNumberPattern)
		{
			return repository.GetPokerHandsHistory(tableId, handOrMatchNumberPattern);
		}

		protected override Task<CallResult<HistoryHandsPage>> LoadHandsPageTask(HistoryHand hand)
		{
			// 100 is passed as maxCountRecord for the page lookup.
			return repository.GetPokerHandsHistoryPage(tableId, hand.Id, 100);
		}
	}
}
