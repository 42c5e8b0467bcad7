/*
 * Balance row whose amounts come in pairs, a main TMoney and a Bonus counterpart each, for
 * opening, closing, expense, revenue and turnover. TAccUserBalance extends it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccBalanceRow : TIdentifiableTransportObject
    {
        public string balance;

        public TMoney closingBalance;

        public TMoney closingBalanceBonus;

        public TMoney openingBalance;

        public TMoney openingBalanceBonus;

        public string operationType;

        public TMoney periodExpense;

        public TMoney periodExpenseBonus;

        public TMoney periodRevenue;

        public TMoney periodRevenueBonus;

        public TMoney totalTurnover;

        public TMoney totalTurnoverBonus;
    }
}
