/*
 * Limits on promo code use: allowed faces and payment systems, an expiry date, minimum deposit per
 * currency, player filters and usage caps; each cap is a nullable long, so it can be left unset.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPromoCodeLimits : TBaseTransportObject
    {
        public string[] allowedFaces;
        public TGuid[] allowedPaymentSystem;
        public DateTime? expirationDate;
        public long? maxUsageNumber;
        public long? maxUsageNumberPerUser;
        public long? maxUsagesPerPeriod;
        public long? maxUsagesPerUserPerPeriod;
        public TCurrencyMoney[] minDepositAmount;
        public TPromoCodeLimitsOldPlayersFilter oldPlayersFilter;
        public TGuid playersFilterId;
        public string playersFilterName;
        /// <summary>
        /// The per user period is a unit count plus a unit type id; the two usagesPeriodUnit fields
        /// below do the same for the overall cap.
        /// </summary>
        public int usagesPerUserPeriodUnitCount;
        public TGuid usagesPerUserPeriodUnitType;
        public int usagesPeriodUnitCount;
        public TGuid usagesPeriodUnitType;
    }
}
