/*
 * Reduces ticket-owner links to the distinct ticket numbers and the distinct owners they mention.
 * BLGroupedLotteryWinningTicket uses the result for its counts and summary texts.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLLotteryTicketOwnersInfo
	{
		private readonly ICollection<string>			ticketNumbers;
		private readonly ICollection<BLLotteryTicketOwner> owners;

		public BLLotteryTicketOwnersInfo(ICollection<BLLotteryTicketOwnerLink> lotteryTicketOwnerLinks)
		{
			ticketNumbers = new List<string>();
			IDictionary<BLBaseGUID, BLLotteryTicketOwner> ows = new Dictionary<BLBaseGUID, BLLotteryTicketOwner>();
			foreach (BLLotteryTicketOwnerLink tlink in lotteryTicketOwnerLinks)
			{
				var tticketNumber = tlink.TicketNumber;
				// A linear scan per link keeps each number once, in order of first appearance.
				if (!ticketNumbers.Contains(tticketNumber))
				{
					ticketNumbers.Add(tticketNumber);
				}
				var towner = tlink.Owner;
				BLBaseGUID towGuid = towner.Guid;
				// When one owner GUID appears twice, the first owner object is kept and later ones
				// are ignored.
				if (!ows.ContainsKey(towGuid))
				{
					ows.Add(towGuid, towner);
				}
			}
			// Exposes the dictionary's own value collection, which throws on Add or Remove.
			owners = ows.Values;
		}

		public ICollection<string> TicketNumbers => ticketNumbers;

		public ICollection<BLLotteryTicketOwner> Owners => owners;
	}
}
