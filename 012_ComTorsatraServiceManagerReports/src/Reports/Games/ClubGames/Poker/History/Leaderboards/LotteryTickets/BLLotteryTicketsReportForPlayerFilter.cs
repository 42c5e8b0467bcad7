/*
 * Narrows the lottery tickets filter for a single player's view. GetOrderProperties lists only
 * ticket number and hand number. The participant login, nickname and short ID criteria are still
 * inherited and still go out through the inherited GetTransport.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LotteryTickets
{
    [Paging, ClassVersion("1.1"), Serializable]
    internal class BLLotteryTicketsReportForPlayerFilter : BLLotteryTicketsReportFilter
    {
        protected BLLotteryTicketsReportForPlayerFilter(IServer server)
            : base(server)
        {
        }

        protected BLLotteryTicketsReportForPlayerFilter(System.Runtime.Serialization.SerializationInfo si,
            System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "TicketNumber",
                "HandNumber"
            };
        }

        protected BLLotteryTicketsReportForPlayerFilter()
        {
        }
    }
}
