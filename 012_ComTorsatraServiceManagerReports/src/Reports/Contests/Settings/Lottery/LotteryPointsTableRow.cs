using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Lottery
{
    /// <summary>
    /// One row of a lottery points table: a poker combination and the tickets it earns on a lost
    /// and on a won hand. A null ticket count gives no tickets for that result.
    /// </summary>
    internal class LotteryPointsTableRow
    {
        public LotteryPointsTableRow(BLBaseGUID combination, int? ticketsForLoss, int? ticketsForWin)
        {
            Combination = combination;
            TicketsForLoss = ticketsForLoss;
            TicketsForWin = ticketsForWin;
        }

        public BLBaseGUID Combination { get; }

        public int? TicketsForLoss { get; set; }

        public int? TicketsForWin { get; set; }
    }
}
