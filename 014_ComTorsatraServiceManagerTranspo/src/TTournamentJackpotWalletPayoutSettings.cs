/*
 * For one wallet, two TDecimal arrays, one of buy-in costs and one of pay percents.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentJackpotWalletPayoutSettings: TBaseTransportObject
    {
        public TDecimal[] buyInCosts;
        public TDecimal[] payPercents;
        public TGuid wallet;
    }
}
