/*
 * Per-player row whose eight TMoney fields pair Cash and Bonus values for opening debt, closing
 * debt, casino losses and compensations over the period.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccFraudPlayers : TIdentifiableTransportObject
    {
        public TMoney casinoLossesForPeriodBonus;

        public TMoney casinoLossesForPeriodCash;

        public TMoney closingDebtBonus;

        public TMoney closingDebtCash;

        public TMoney compensationsForPeriodBonus;

        public TMoney compensationsForPeriodCash;

        public TMoney openingDebtBonus;

        public TMoney openingDebtCash;

        public TPlayer player;
    }
}
