/*
 * Builds one table row for an owner: nickname, full name and phone, plus all of that owner's
 * ticket numbers sorted and joined one per line.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLLotteryTicketOwnerLinkRow
	{
		private readonly string ownerNickName;
		private readonly string ownerFullName;
		private readonly string phone;
		private readonly string number;

		public BLLotteryTicketOwnerLinkRow(BLLotteryTicketOwner owner, List<string> numbers)
		{
			// A null owner leaves the three name fields null but still fills the numbers.
			if (owner != null)
			{
				ownerNickName = owner.NickName;
				ownerFullName = owner.FullName;
				phone = owner.Phone;
			}
			// Sorts the caller's list in place as strings, so ["3", "12"] becomes "12" then "3",
			// joined as "12\r\n3".
			numbers.Sort();
			number = StringUtils.GetSeparatedString(numbers, "\r\n");
		}

		public string OwnerNickName => ownerNickName;

		public string OwnerFullName => ownerFullName;

		public string Phone => phone;

		public string Number => number;
	}
}
