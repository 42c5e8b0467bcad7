/*
 * Balance summary for one player under a title: opening and closing balances, with revenue,
 * expense and total turnover.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerBalanceSummary : TIdentifiableTransportObject
    {
        public TMoney closingBalance;
        public TMoney expense;
        public TMoney openingBalance;
        public TPlayer player;
        public TMoney revenue;
        public string title;
        public TMoney totalTurnover;
    }
}
