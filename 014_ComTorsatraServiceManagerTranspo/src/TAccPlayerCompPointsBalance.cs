/*
 * Comp points balance row with the same fields as TAccCasinoBalance, except that it has no
 * revenueGroup.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccPlayerCompPointsBalance : TIdentifiableTransportObject
    {
        public TMoney closingBalance;

        public string expenseOrRevenue;

        public TMoney openingBalance;

        public TMoney periodExpense;

        public TMoney periodRevenue;

        public TMoney totalTurnover;
    }
}
