/*
 * Balance row with opening, closing, expense, revenue and turnover TMoney amounts, labeled by two
 * strings for expense-or-revenue and revenue group.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccCasinoBalance : TIdentifiableTransportObject
    {
        public TMoney closingBalance;

        public string expenseOrRevenue;

        public TMoney openingBalance;

        public TMoney periodExpense;

        public TMoney periodRevenue;

        public string revenueGroup;

        public TMoney totalTurnover;
    }
}
