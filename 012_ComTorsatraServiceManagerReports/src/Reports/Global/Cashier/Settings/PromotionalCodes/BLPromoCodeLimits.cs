/*
 * Carries a promotional code's usage limits between the editor and the TPromoCodeLimits transport.
 * The parameterless constructor starts with no faces and two empty per-period limits. The
 * transport constructor converts each field, treating a missing faces array, expiry date or old
 * players filter as empty, unset or null. CreateTransport reverses this. Both constructors set the
 * two per-period limits, and their setters refuse null, so neither is ever null. CreateTransport
 * writes each per-period limit only when its Max is set.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    class BLPromoCodeLimits : ITransportable<TPromoCodeLimits>
    {
        public BLPromoCodeLimits()
        {
            AllowedFaces = new List<string>();
            MaxUsagePerPeriod = new UsageLimitPerPeriod();
            MaxUsagePerUserPerPeriod = new UsageLimitPerPeriod();
        }

        public BLPromoCodeLimits(TPromoCodeLimits limits, IServer server)
        {
            // The faces are copied into a new list, so the transport array is not shared, and a
            // missing array becomes an empty list.
            AllowedFaces = limits.allowedFaces?.ToList() ?? new List<string>();
            AllowedPaymentSystem = TLConverterBase.GetGUIDsList(limits.allowedPaymentSystem);
            // Without a value, ExpirationDate stays null.
            if (limits.expirationDate.HasValue)
            {
                ExpirationDate = TLConverterBase.GetDateTime(limits.expirationDate);
            }

            MaxUsageNumber = limits.maxUsageNumber;
            MaxUsageNumberPerUser = limits.maxUsageNumberPerUser;
            MinDepositAmount = TLConverter.GetCurrencyMoneysArray(limits.minDepositAmount);
            // An absent old players filter stays null, and CreateTransport then sends null through
            // the ?. operator.
            OldPlayersFilter = limits.oldPlayersFilter == null
                ? null
                : PromoCodeLimitsOldPlayersFilterTransportConverter.Create(limits.oldPlayersFilter, server);
            PlayersFilterId = TLConverterBase.GetBaseGUID(limits.playersFilterId);
            // Each per-period limit is assembled from three flat transport fields by
            // GetUsageLimit.
            MaxUsagePerPeriod = GetUsageLimit(limits.maxUsagesPerPeriod, limits.usagesPeriodUnitCount, limits.usagesPeriodUnitType);
            MaxUsagePerUserPerPeriod = GetUsageLimit(limits.maxUsagesPerUserPerPeriod, limits.usagesPerUserPeriodUnitCount, limits.usagesPerUserPeriodUnitType);
        }

        public IReadOnlyList<string> AllowedFaces { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public long? MaxUsageNumber { get; set; }

        public long? MaxUsageNumberPerUser { get; set; }

        public UsageLimitPerPeriod MaxUsagePerPeriod { get; private set; }

        public UsageLimitPerPeriod MaxUsagePerUserPerPeriod { get; private set; }

        public IReadOnlyList<BLBaseGUID> AllowedPaymentSystem { get; set; }

        public IReadOnlyList<CurrencyMoney> MinDepositAmount { get; set; }

        /// <summary>
        /// OldPlayersFilter has no setter, so only the transport constructor fills it. A limits
        /// object built with the parameterless constructor always has it null.
        /// </summary>
        public PromoCodeLimitsOldPlayersFilter OldPlayersFilter { get; }

        public BLBaseGUID PlayersFilterId { get; set; }

        /// <summary>
        /// Per-period limits can be replaced only through these two methods. A null argument throws
        /// ArgumentNullException, which keeps CreateTransport's Max checks from hitting a null
        /// limit.
        /// </summary>
        public void SetMaxUsagePerPeriod(UsageLimitPerPeriod value)
        {
            MaxUsagePerPeriod = value ?? throw new ArgumentNullException();
        }

        public void SetMaxUsagePerUserPerPeriod(UsageLimitPerPeriod value)
        {
            MaxUsagePerUserPerPeriod = value ?? throw new ArgumentNullException();
        }

        public TPromoCodeLimits CreateTransport()
        {
            // An empty faces list is sent as null. A null ExpirationDate is sent as
            // default(DateTime), which PrepareDateTime turns into an absent value.
            var transport = new TPromoCodeLimits
            {
                allowedFaces = AllowedFaces != null && AllowedFaces.Any() ? AllowedFaces.ToArray() : null,
                allowedPaymentSystem = TLConverter.PrepareGuidArray(AllowedPaymentSystem),
                expirationDate = TLConverter.PrepareDateTime(ExpirationDate ?? default(DateTime)),
                maxUsageNumber = MaxUsageNumber,
                maxUsageNumberPerUser = MaxUsageNumberPerUser,
                minDepositAmount = TLConverter.PrepareCurrencyMoneysArray(MinDepositAmount),
                oldPlayersFilter = OldPlayersFilter?.CreateTransport(),
                playersFilterId = TLConverter.PrepareGuid(PlayersFilterId),
            };
            // When Max is null, the three transport fields are left at their defaults, so a unit
            // count and unit type are never sent without a maximum. With Max 5 and UnitCount 2,
            // the transport gets 5, 2 and the unit type's GUID.
            if (MaxUsagePerPeriod.Max != null)
            {
                transport.maxUsagesPerPeriod = MaxUsagePerPeriod.Max;
                transport.usagesPeriodUnitCount = MaxUsagePerPeriod.UnitCount;
                transport.usagesPeriodUnitType = TLConverter.PrepareGuid(MaxUsagePerPeriod.UnitType);
            }

            if (MaxUsagePerUserPerPeriod.Max != null)
            {
                transport.maxUsagesPerUserPerPeriod = MaxUsagePerUserPerPeriod.Max;
                transport.usagesPerUserPeriodUnitCount = MaxUsagePerUserPerPeriod.UnitCount;
                transport.usagesPerUserPeriodUnitType = TLConverter.PrepareGuid(MaxUsagePerUserPerPeriod.UnitType);
            }

            return transport;
        }

        /// <summary>
        /// A null max returns an empty limit and drops the count and unit type. With max null and
        /// unitCount 3, the result is an empty limit, and CreateTransport later sends nothing for
        /// it, which matches its own Max check.
        /// </summary>
        private static UsageLimitPerPeriod GetUsageLimit(long? max, int unitCount, TGuid unitType)
        {
            return max == null
                ? new UsageLimitPerPeriod()
                : new UsageLimitPerPeriod
                {
                    Max = max,
                    UnitCount = unitCount,
                    UnitType = TLConverterBase.GetBaseGUID(unitType)
                };
        }
    }
}
