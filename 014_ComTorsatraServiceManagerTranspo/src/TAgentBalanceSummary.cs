/*
 * Per-agent balance summary for a period: opening and closing balances, period revenue and
 * expense, total turnover and a title.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentBalanceSummary : TBaseTransportObject {
        public TAgentInfo agent;
        public TMoney closingBalance;
        public TMoney openingBalance;
        public TMoney periodExpense;
        public TMoney periodRevenue;
        public string title;
        public TMoney totalTurnover;

        public TAgentBalanceSummary() {
        }
    }
}
