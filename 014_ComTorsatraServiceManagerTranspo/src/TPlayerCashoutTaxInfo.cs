/*
 * Tax data for a player cashout: an enabled flag, a TDecimal percent and two benefit amounts.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerCashoutTaxInfo : TBaseTransportObject
    {
        public TMoney currentDepositBenefit;
        public TMoney currentYearBenefit;
        public bool taxEnabled;
        public TDecimal taxPercent;
    }
}
