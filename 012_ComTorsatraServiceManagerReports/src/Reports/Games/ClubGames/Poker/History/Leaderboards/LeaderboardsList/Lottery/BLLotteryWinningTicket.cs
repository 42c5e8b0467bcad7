/*
 * A single winning ticket with its prize comment, number, integer number, owner and pay date,
 * built either from direct values or from a transport record.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLLotteryWinningTicket
	{
		private readonly string						comment;
		private readonly string						number;
		private readonly int							intNumber;
		private readonly BLLotteryTicketOwner		owner;
		private readonly DateTime					payDate;

		/// <summary>
		/// This constructor takes no pay date or integer number, so those stay at default(DateTime)
		/// and 0.
		/// </summary>
		public BLLotteryWinningTicket(string comment, string number, BLLotteryTicketOwner owner)
		{
			this.comment = comment;
			this.number  = number;
			this.owner   = owner;
		}

		public BLLotteryWinningTicket(TLotteryWinningTicket lotteryWinningTicket)
		{
			comment		= lotteryWinningTicket.comment;
			number		= lotteryWinningTicket.number;
			// The owner is always wrapped in a new BLLotteryTicketOwner, whose constructor reads
			// the owner's fields, so a null transport owner throws here.
			owner		= new BLLotteryTicketOwner(lotteryWinningTicket.owner);
			payDate		= TLConverterBase.GetDateTime(lotteryWinningTicket.payDate);
			intNumber   = lotteryWinningTicket.intNumber;
		}

		public string Comment => comment;

		public string Number => number;

		public DateTime PayDate => payDate;

		public int IntNumber => intNumber;

		public BLLotteryTicketOwner Owner => owner;
	}
}
