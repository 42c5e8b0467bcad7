/*
 * Turns a ticket-check response into two lists: the checks that came back with an error, and owner
 * links for the checks that passed. Owners arrive separately and are first indexed by GUID. Each
 * passing check is then joined to its owner through that map.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
	internal class BLLotteryTicketsCheckResult
	{
		private readonly List<BLLotteryTicketCheck>	errorTicketChecks;
		private readonly List<BLLotteryTicketOwnerLink> lotteryTicketOwnerLinks;

		protected BLLotteryTicketsCheckResult(TLotteryTicketsCheckResult lotteryTicketsCheckResult, IServer server)
		{
			IDictionary<BLBaseGUID, BLLotteryTicketOwner> ownersMap = null;
			TLotteryTicketOwner[] tticketOwners = lotteryTicketsCheckResult.ticketOwners;
			if (!CollectionUtils.IsEmpty(tticketOwners))
			{
				ownersMap = new Dictionary<BLBaseGUID, BLLotteryTicketOwner>(tticketOwners.Length);
				foreach (TLotteryTicketOwner towner in tticketOwners)
				{
					var bowner = new BLLotteryTicketOwner(towner);
					// Dictionary.Add throws ArgumentException if two owners share a GUID.
					ownersMap.Add(bowner.Guid, bowner);
				}
			}
			errorTicketChecks = new List<BLLotteryTicketCheck>();
			lotteryTicketOwnerLinks = new List<BLLotteryTicketOwnerLink>();
			TLotteryTicketCheck[] tticketChecks = lotteryTicketsCheckResult.ticketChecks;
			if (!CollectionUtils.IsEmpty(tticketChecks))
			{
				foreach (TLotteryTicketCheck tticketCheck in tticketChecks)
				{
					var ticketCheck = new BLLotteryTicketCheck(tticketCheck);
					// A null or empty error counts as a passed check.
					if (string.IsNullOrEmpty(ticketCheck.Error))
					{
						// With no owners in the response, passing checks produce no link and
						// appear in neither list.
						if (ownersMap != null)
						{
							// The indexer throws KeyNotFoundException if a passing check names an
							// owner GUID that is absent from ticketOwners.
							var owner = ownersMap[ticketCheck.OwnerGuid];
							lotteryTicketOwnerLinks.Add(new BLLotteryTicketOwnerLink(owner, ticketCheck.Number));
						}
					}
					else
					{
						errorTicketChecks.Add(ticketCheck);
					}
				}
			}
		}

		/// <summary>
		/// The error list is returned as the list itself, while the links come back wrapped
		/// read-only.
		/// </summary>
		public ICollection<BLLotteryTicketCheck> ErrorTicketChecks => errorTicketChecks;

		public ICollection<BLLotteryTicketOwnerLink> LotteryTicketOwnerLinks => lotteryTicketOwnerLinks.AsReadOnly();
	}
}
