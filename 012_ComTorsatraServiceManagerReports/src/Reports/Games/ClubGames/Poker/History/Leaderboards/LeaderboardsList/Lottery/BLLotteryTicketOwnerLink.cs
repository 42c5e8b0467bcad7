/*
 * Pairs one ticket number with its owner. Available starts true and is the only value that can
 * change after construction.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLLotteryTicketOwnerLink
	{
		private readonly BLLotteryTicketOwner	owner;
		private readonly string					ticketNumber;
		private          bool					available;

		public BLLotteryTicketOwnerLink(BLLotteryTicketOwner owner, string ticketNumber)
		{
			this.owner			= owner;
			this.ticketNumber	= ticketNumber;
			available			= true;
		}

		/// <summary>
		/// The owner reference is stored as given, so several links may share one owner object.
		/// </summary>
		public BLLotteryTicketOwner Owner => owner;

		public string TicketNumber => ticketNumber;

		public bool Available
		{
			get { return available; }
			set { available = value; }
		}
	}
}
