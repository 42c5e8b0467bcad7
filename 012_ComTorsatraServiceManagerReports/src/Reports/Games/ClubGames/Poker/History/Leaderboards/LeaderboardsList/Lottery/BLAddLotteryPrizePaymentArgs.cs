/*
 * Carries the arguments for paying lottery prizes on a leaderboard and builds their transport
 * form. The leaderboard GUID goes into contestGuid, the comment is copied, and the ticket numbers
 * are copied into an array each time CreateTransport is called.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery {
  internal class BLAddLotteryPrizePaymentArgs : ITransportable<TAddLotteryPrizePaymentArgs> {
    private readonly BLBaseGUID leaderboardGuid;
    private readonly string prizeComment;
    /// <summary>
    /// The field keeps the caller's collection, so changes made to it before CreateTransport are
    /// included.
    /// </summary>
    private readonly ICollection<string> ticketNumbers;

    public BLAddLotteryPrizePaymentArgs(BLBaseGUID leaderboardGuid, ICollection<string> ticketNumbers, string prizeComment) {
      this.leaderboardGuid = leaderboardGuid;
      this.prizeComment = prizeComment;
      this.ticketNumbers = ticketNumbers;
    }

    public TAddLotteryPrizePaymentArgs CreateTransport() =>
      new TAddLotteryPrizePaymentArgs {
        contestGuid = TLConverter.PrepareGuid(leaderboardGuid),
        prizeComment = prizeComment,
        ticketNumbers = ticketNumbers.ToArray()
      };
  }
}
