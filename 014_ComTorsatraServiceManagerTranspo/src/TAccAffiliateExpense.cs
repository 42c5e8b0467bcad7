/*
 * Transport record on TIdentifiableTransportObject that holds twelve TMoney amounts for a period
 * together with the TWebmaster they belong to. It has no behavior, and nothing checks the fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccAffiliateExpense : TIdentifiableTransportObject
    {
        public TMoney canceledPaymentsForPeriod;

        public TMoney incDecAmountForPeriod;

        public TMoney includingCPAChargebacks;

        public TMoney includingRevenueShareChargebacks;

        public TMoney paidOutByEndPeriod;

        public TMoney paidOutForPeriod;

        public TMoney payableCPAForPeriod;

        public TMoney payableRevenueShareForPeriod;

        public TMoney payableSubAffiliateForPeriod;

        public TMoney payableToWmByBegPeriod;

        public TMoney payableToWmByEndPeriod;

        public TMoney revenueAdjustments;

        public TWebmaster webmaster;
    }
}
