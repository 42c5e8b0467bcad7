/*
 * Extends TJackpot with list figures: opening and closing balances and the TMoney fees, winnings,
 * adjustments, house revenue and turnover.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJackpotListItem : TJackpot
    {
        public TMoney adjustments;
        public TMoney closingBalance;
        public TMoney fees;
        public TMoney houseRevenue;
        public TMoney openingBalance;
        public TMoney totalTurnover;
        public TMoney winnings;
    }
}
