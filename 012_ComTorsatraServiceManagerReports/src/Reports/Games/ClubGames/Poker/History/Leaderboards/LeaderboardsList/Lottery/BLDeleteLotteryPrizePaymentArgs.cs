/*
 * Holds a leaderboard GUID and the ticket numbers whose prize payment is to be removed, and turns
 * them into a TDeleteLotteryPrizePaymentArgs transport object.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLDeleteLotteryPrizePaymentArgs : ITransportable<TDeleteLotteryPrizePaymentArgs>
	{
		private readonly BLBaseGUID leaderboardGuid;
		private readonly ICollection<string> ticketNumbers;

		public BLDeleteLotteryPrizePaymentArgs(BLBaseGUID leaderboardGuid, ICollection<string> ticketNumbers)
		{
			this.leaderboardGuid = leaderboardGuid;
			this.ticketNumbers = ticketNumbers;
		}

		/// <summary>
		/// The leaderboard GUID goes into contestGuid. ToArray takes a snapshot of the numbers at
		/// this call, not at construction, and throws if the collection is null.
		/// </summary>
		public TDeleteLotteryPrizePaymentArgs CreateTransport()
		{
			return new TDeleteLotteryPrizePaymentArgs
				   {
					   contestGuid   = TLConverter.PrepareGuid(leaderboardGuid),
					   ticketNumbers = ticketNumbers.ToArray()
				   };
		}
	}
}
