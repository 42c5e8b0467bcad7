/*
 * Collapses ticket-to-owner links that share one prize comment into a single display row. The
 * constructor passes the links to BLLotteryTicketOwnersInfo to get the distinct ticket numbers and
 * distinct owners, then builds short summary texts from those counts. A group with no tickets or
 * no owners is rejected with a TorsatraException.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLGroupedLotteryWinningTicket
	{
		private string										comment;
		private readonly string								numbersString;
		private readonly string								ownersString;
		private readonly ICollection<BLLotteryTicketOwnerLink> lotteryTicketOwnerLinks;
		private readonly BLLotteryTicketOwnersInfo			lotteryTicketOwnersInfo;
		private const    string								DELETE = "Delete";

		public BLGroupedLotteryWinningTicket(string comment, ICollection<BLLotteryTicketOwnerLink> lotteryTicketOwnerLinks)
		{
			this.lotteryTicketOwnerLinks = lotteryTicketOwnerLinks;
			this.lotteryTicketOwnersInfo = new BLLotteryTicketOwnersInfo(lotteryTicketOwnerLinks);
			this.comment = comment;

			// Counts distinct numbers. For example, links for tickets "7", "7" and "9" give 2 and
			// the text "2 tickets", while a single ticket shows its own number.
			int ticketsCount = lotteryTicketOwnersInfo.TicketNumbers.Count;
			if (ticketsCount > 1)
			{
				numbersString = $"{ticketsCount} tickets";
			}
			else if (ticketsCount == 1)
			{
				numbersString = CollectionUtils.GetFirstElement(lotteryTicketOwnersInfo.TicketNumbers);
			}
			else throw new TorsatraException("tickets count cant be zero");

			// Owners are distinct by GUID, so one player holding five tickets still shows that
			// player's nickname rather than a count.
			int ownersCount = lotteryTicketOwnersInfo.Owners.Count;
			if (ownersCount > 1)
			{
				ownersString = $"{ownersCount} players";
			}
			else if (ownersCount == 1)
			{
				var firstOwner = CollectionUtils.GetFirstElement(lotteryTicketOwnersInfo.Owners);
				ownersString = firstOwner.NickName;
			}
			else throw new TorsatraException("owners count cant be zero");
		}

		public string NumbersString => numbersString;

		public string OwnersString => ownersString;

		/// <summary>
		/// Only the comment can change after construction, and changing it does not regroup the
		/// links.
		/// </summary>
		public string Comment
		{
			get { return comment; }
			set { comment = value; }
		}

		public string Delete => DELETE;

		public ICollection<string> Numbers => lotteryTicketOwnersInfo.TicketNumbers;

		public ICollection<BLLotteryTicketOwner> Owners => lotteryTicketOwnersInfo.Owners;

		public ICollection<BLLotteryTicketOwnerLink> LotteryTicketOwnerLinks => lotteryTicketOwnerLinks;
	}
}
