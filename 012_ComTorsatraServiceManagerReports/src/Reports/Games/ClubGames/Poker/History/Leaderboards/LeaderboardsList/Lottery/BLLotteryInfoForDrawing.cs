/*
 * Holds the data for drawing a lottery: the ticket number prefix, the total ticket count, the
 * winning tickets already grouped by comment and their integer numbers. Grouping is delegated to
 * BLLotteryWinningTickets. When no winning tickets arrive, both collections are set to empty lists
 * instead.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLLotteryInfoForDrawing
	{
		private readonly string							ticketNumberPrefix;
		private readonly int							totalTicketsCount;
		private List<BLGroupedLotteryWinningTicket>		tickets;
		private ICollection<int>						ticketIntNumbers;

		protected BLLotteryInfoForDrawing(TLotteryInfoForDrawing lotteryInfoForDrawing, IServer server)
		{
			ticketNumberPrefix	= lotteryInfoForDrawing.ticketNumberPrefix;
			totalTicketsCount	= lotteryInfoForDrawing.totalTicketsCount;
			TLotteryWinningTicket[] tLotteryWinningTickets = lotteryInfoForDrawing.tickets;
			if (!CollectionUtils.IsEmpty(tLotteryWinningTickets))
			{
				var blLotteryWinningTickets = new BLLotteryWinningTickets(tLotteryWinningTickets);
				SetTickets(blLotteryWinningTickets.Tickets);
				ticketIntNumbers = blLotteryWinningTickets.TicketIntNumbers;
			}
			else
			{
				SetTickets(null);
				ticketIntNumbers = new List<int>();
			}
		}

		public string TicketNumberPrefix => ticketNumberPrefix;

		/// <summary>
		/// Returns a read-only wrapper over the current list. A later SetTickets swaps in a new
		/// list, which wrappers taken earlier do not see.
		/// </summary>
		public ICollection<BLGroupedLotteryWinningTicket> Tickets => tickets.AsReadOnly();

		public int TotalTicketsCount => totalTicketsCount;

		public void SetTickets(ICollection<BLGroupedLotteryWinningTicket> newTickets)
		{
			// Always builds a fresh list, so the caller's collection is not shared. Input that
			// CollectionUtils.IsEmpty reports as empty gives an empty list.
			tickets = !CollectionUtils.IsEmpty(newTickets) ? new List<BLGroupedLotteryWinningTicket>(newTickets) : new List<BLGroupedLotteryWinningTicket>();
		}

		public ICollection<int> TicketIntNumbers
		{
			get { return ticketIntNumbers; }
			set { ticketIntNumbers = value; }
		}
	}
}
