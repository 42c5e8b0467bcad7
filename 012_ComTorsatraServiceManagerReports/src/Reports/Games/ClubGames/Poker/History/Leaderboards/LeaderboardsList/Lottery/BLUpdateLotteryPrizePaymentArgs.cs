/*
 * Packs a leaderboard GUID, a prize comment and ticket numbers into the
 * TUpdateLotteryPrizePaymentArgs transport object that records a prize payment for those tickets.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLUpdateLotteryPrizePaymentArgs : ITransportable<TUpdateLotteryPrizePaymentArgs>
	{
	    private readonly BLBaseGUID	leaderboardGuid;
		private readonly string		prizeComment;
		private readonly ICollection<string> ticketNumbers;

		public BLUpdateLotteryPrizePaymentArgs(BLBaseGUID leaderboardGuid, string prizeComment, ICollection<string> ticketNumbers)
		{
			this.leaderboardGuid	= leaderboardGuid;
			this.prizeComment		= prizeComment;
			this.ticketNumbers		= ticketNumbers;
		}

		/// <summary>
		/// The comment is passed through unchanged. The numbers are copied by ToArray at this call,
		/// so a null collection throws and any changes made after construction are included.
		/// </summary>
		public TUpdateLotteryPrizePaymentArgs CreateTransport()
		{
			return new TUpdateLotteryPrizePaymentArgs
				   {
						   contestGuid = TLConverter.PrepareGuid(leaderboardGuid),
						   prizeComment = prizeComment,
						   ticketNumbers = ticketNumbers.ToArray()
				   };
		}
	}
}
