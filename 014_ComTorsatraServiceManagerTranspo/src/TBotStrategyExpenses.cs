/*
 * Expense row for a bot strategy: opening and closing balances, adjustments, games win or loss and
 * turnover, with face, wallet, strategy name, status and type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBotStrategyExpenses : TIdentifiableTransportObject {
        public TMoney adjustments;
        public TMoney closingBalance;
        public string face;
        public TMoney gamesWinLoss;
        public TMoney openingBalance;
        public string strategyName;
        public TGuid strategyStatus;
        public TGuid strategyType;
        public TMoney turnover;
        public TGuid wallet;
        
        public TBotStrategyExpenses() {
        }
    }
}
