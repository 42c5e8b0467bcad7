/*
 * Affiliate parameter whose value is a money amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAffiliateMoneyParameter : TAbstractAffiliateParameter {
        public TMoney amount;

        public TAffiliateMoneyParameter() {
        }
    }
}
