/*
 * Read-only copy of a ticket owner's transport record: face, full name, nickname, phone and a GUID
 * converted through TLConverterBase.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLLotteryTicketOwner
	{
		private readonly string			face;
		private readonly string			fullName;
		private readonly string			nickName;
		private readonly string			phone;
		private readonly BLBaseGUID		guid;

		public BLLotteryTicketOwner(TLotteryTicketOwner lotteryTicketOwner)
		{
			face		= lotteryTicketOwner.face;
			fullName	= lotteryTicketOwner.fullName;
			nickName	= lotteryTicketOwner.nickName;
			phone		= lotteryTicketOwner.phone;
			guid		= TLConverterBase.GetBaseGUID(lotteryTicketOwner.guid);
		}

		public string Face => face;

		public string FullName => fullName;

		public string NickName => nickName;

		public string Phone => phone;

		/// <summary>
		/// Other lottery classes key owners by this GUID, both to merge duplicates and to resolve
		/// ticket checks to their owners.
		/// </summary>
		public BLBaseGUID Guid => guid;
	}
}
