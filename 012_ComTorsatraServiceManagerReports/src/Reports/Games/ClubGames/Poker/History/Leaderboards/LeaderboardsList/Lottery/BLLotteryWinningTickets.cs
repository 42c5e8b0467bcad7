/*
 * Converts winning ticket transport records into rows grouped by prize comment, and separately
 * collects every ticket's integer number. Each record becomes a BLLotteryWinningTicket, whose
 * owner and number are filed as a link under its comment. Each comment's links then become one
 * BLGroupedLotteryWinningTicket.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLLotteryWinningTickets
	{
		private readonly List<BLGroupedLotteryWinningTicket> tickets;
		private readonly ICollection<int> ticketIntNumbers;

		/// <summary>
		/// Passes the response's tickets array to the array constructor.
		/// </summary>
		protected BLLotteryWinningTickets(TLotteryWinningTickets lotteryWinningTickets, IServer server) : this(lotteryWinningTickets.tickets)
		{
		}

		public BLLotteryWinningTickets(TLotteryWinningTicket[] tTickets)
		{
			ticketIntNumbers = new List<int>();
		    // Groups by exact comment text. A null comment makes ContainsKey throw
		    // ArgumentNullException.
		    var commentTickets = new Dictionary<string, ICollection<BLLotteryTicketOwnerLink>>();
			if (!CollectionUtils.IsEmpty(tTickets))
			{
				tickets = new List<BLGroupedLotteryWinningTicket>(tTickets.Length);
				foreach (TLotteryWinningTicket tticket in tTickets)
				{
					var ticket = new BLLotteryWinningTicket(tticket);
					// Integer numbers are kept per record in input order, with duplicates
					// included.
					ticketIntNumbers.Add(ticket.IntNumber);
					string comment = ticket.Comment;
					ICollection<BLLotteryTicketOwnerLink> ticketLinks;
					if (commentTickets.ContainsKey(comment))
					{
						ticketLinks = commentTickets[comment];
					}
					else
					{
						ticketLinks = new List<BLLotteryTicketOwnerLink>();
						commentTickets.Add(comment, ticketLinks);
					}
					ticketLinks.Add(new BLLotteryTicketOwnerLink(ticket.Owner, ticket.Number));
				}
			    // For example, tickets 1 and 3 with comment "cash" and ticket 2 with "bonus" give
			    // two rows: one holding two links and one holding one.
			    foreach (var commentTicket in commentTickets)
			    {
				    tickets.Add(new BLGroupedLotteryWinningTicket(commentTicket.Key, commentTicket.Value));
			    }
			}
			else
			{
				tickets = new List<BLGroupedLotteryWinningTicket>();
			}
		}

		public ICollection<BLGroupedLotteryWinningTicket> Tickets => tickets.AsReadOnly();

		public ICollection<int> TicketIntNumbers => ticketIntNumbers;
	}
}
