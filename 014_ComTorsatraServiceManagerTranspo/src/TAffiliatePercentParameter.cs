/*
 * Affiliate parameter carrying a percentage value and a decimal range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAffiliatePercentParameter : TAbstractAffiliateParameter {
        public TDecimal percent;
        public TDecimalRange range;

        public TAffiliatePercentParameter() {
        }
    }
}
