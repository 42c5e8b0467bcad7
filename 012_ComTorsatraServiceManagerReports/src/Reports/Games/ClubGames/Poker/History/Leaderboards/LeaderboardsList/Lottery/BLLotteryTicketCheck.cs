/*
 * Holds the result of checking one lottery ticket: its number, the owner GUID and any error text,
 * plus a Checked flag the caller can toggle.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLLotteryTicketCheck
	{
		private readonly string			error;
		private readonly BLBaseGUID		ownerGuid;
		/// <summary>
		/// Number and the flag stay writable, while the error and owner are fixed at construction.
		/// </summary>
		private          string			number;
		private          bool			isChecked;

		public BLLotteryTicketCheck(string error, BLBaseGUID ownerGuid, string number)
		{
			this.error		= error;
			this.ownerGuid	= ownerGuid;
			this.number		= number;
		}

		/// <summary>
		/// Builds from the transport form and converts the owner GUID. Checked starts false with
		/// either constructor.
		/// </summary>
		public BLLotteryTicketCheck(TLotteryTicketCheck lotteryTicketCheck)
		{
			error		= lotteryTicketCheck.error;
			number		= lotteryTicketCheck.number;
			ownerGuid	= TLConverterBase.GetBaseGUID(lotteryTicketCheck.ownerGuid);
		}

		public string Number
		{
			get { return number; }
			set { number = value; }
		}

		public bool Checked
		{
			get { return isChecked; }
			set { isChecked = value; }
		}

		public string Error => error;

		public BLBaseGUID OwnerGuid => ownerGuid;
	}
}
