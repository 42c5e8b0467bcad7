/*
 * Packs a leaderboard GUID and a set of ticket numbers into the TCheckLotteryTicketsArgs transport
 * object that asks for a lottery ticket check.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLCheckLotteryTicketsArgs : ITransportable<TCheckLotteryTicketsArgs>
	{
		private BLBaseGUID			leaderboardGuid;
		private ICollection<string>	ticketNumbers;

		public BLCheckLotteryTicketsArgs(BLBaseGUID leaderboardGuid, ICollection<string> ticketNumbers)
		{
			this.leaderboardGuid = leaderboardGuid;
			this.ticketNumbers   = ticketNumbers;
		}

		/// <summary>
		/// The collection is stored by reference and copied by ToArray only here, so changes the
		/// caller makes after construction are still sent; a null collection makes ToArray throw.
		/// </summary>
		public TCheckLotteryTicketsArgs CreateTransport()
		{
			return new TCheckLotteryTicketsArgs
				   {
						   contestGuid   = TLConverter.PrepareGuid(leaderboardGuid),
						   ticketNumbers = ticketNumbers.ToArray()
				   };
		}
	}
}
