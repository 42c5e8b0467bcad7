/*
 * Holds a promotion's settings as business-logic objects and converts them to and from the
 * TPromotion transport type. The protected constructor maps each transport field through converter
 * helpers: GUID lookups, localized strings, currency amounts, and users resolved against the
 * server. The public constructor instead creates an empty promotion for editing. ConverToTransport
 * does the reverse mapping, preparing each property in its transport form. Optional parts such as
 * deposit sum and faces are only written when present, while the user and referrer lists are
 * always sent as arrays.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
    internal class BLPromotion : BLBaseLogicTransportable<TPromotion>
    {
        /// <summary>
        /// Only Names, Descriptions, Schedule and AllowedFaces are initialized here. The other
        /// reference-type properties stay null until assigned, so ConverToTransport relies on the
        /// Prepare helpers and null checks to cope with them.
        /// </summary>
        public BLPromotion()
        {
            Names = new Dictionary<LanguageCode, string>();
            Descriptions = new Dictionary<LanguageCode, string>();
            Schedule = new BLPromotionSchedule();
            AllowedFaces = new List<string>();
        }

        /// <summary>
        /// The server is passed on to the bonus-settings converter and to every BLUser built below,
        /// so nested objects resolve their data against the same server.
        /// </summary>
        protected BLPromotion(TPromotion transport, IServer server)
            : base(transport)
        {
            PromotionType = TLConverterBase.GetBaseGUID(transport.promotionType);
            // depositSum is optional in the transport. When it is absent, DepositSum keeps its
            // null default.
            if (transport.depositSum != null)
            {
                DepositSum = new CurrencyMoney(transport.depositSum);
            }

            Names = TLConverter.GetLocalizedStrings(transport.names);
            Descriptions = TLConverter.GetLocalizedStrings(transport.descriptions);
            Priority = TLConverterBase.GetNoEmptyBaseGUID(transport.priority);
            MaxUsageNumber = transport.maxUsageNumber;
            BonusesSettings = BonusSettingsTransportConverter.GetSettings(transport.bonusesSettings, server);
            Schedule = new BLPromotionSchedule(transport.schedule);

            // A null allowedFaces leaves AllowedFaces null here, unlike the public constructor,
            // which starts with an empty list.
            if (transport.allowedFaces != null)
            {
                AllowedFaces = transport.allowedFaces.ToList();
            }

            AllowedPaymentSystem = TLConverterBase.GetGUIDsList(transport.allowedPaymentSystem);
            AllowedSexTypes = TLConverterBase.GetGUIDsList(transport.allowedSexTypes);
            // A null allowedTrusted leaves AllowedTrusted null. Otherwise the boolean is mapped to
            // a GUID value by GetBooleanGuid.
            if (transport.allowedTrusted != null)
            {
                AllowedTrusted = TLConverter.GetBooleanGuid(transport.allowedTrusted);
            }

            DepositCurrencyCodes = CurrencyExtensions.Create(transport.depositCurrency);
            MaxDepositAmount = TLConverter.GetCurrencyMoneysArray(transport.maxDepositAmount);
            MaxUsageNumberPerUser = transport.maxUsageNumberPerUser;
            MinDepositAmount = TLConverter.GetCurrencyMoneysArray(transport.minDepositAmount);
            RequiredCpLevel = TLConverterBase.GetGUIDsList(transport.requiredCpLevel);
            RequiredPlayerGroup = TLConverterBase.GetGUIDsList(transport.requiredPlayerGroup);
            // Null user arrays become empty lists, so AllowedUser and AllowedReferrers are never
            // null after this constructor. Each transport user is wrapped in a BLUser created with
            // the same server.
            AllowedUser = transport.allowedUser?.Select(user => new BLUser(user, server)).ToList() ?? new List<BLUser>();
            AllowedReferrers = transport.allowedReferrer?.Select(user => new BLUser(user, server)).ToList() ?? new List<BLUser>();
            DepositsToPayBonus = transport.depositsToPayBonus;
            DepositsCountMethod = TLConverterBase.GetNoEmptyBaseGUID(transport.depositsCountMethod);
            Recurrence = TLConverterBase.GetNoEmptyBaseGUID(transport.recurrence);
            DeferredPayment = TLConverterBase.GetNoEmptyBaseGUID(transport.deferredPayment);
            DeferredPaymentParameter = transport.deferredPaymentParameter;
        }

        public BLBaseGUID PromotionType
        {
            get;
            set;
        }

        public CurrencyMoney? DepositSum
        {
            get;
            set;
        }

        public IDictionary<LanguageCode, string> Descriptions
        {
            get;
        }

        public IDictionary<LanguageCode, string> Names
        {
            get;
        }

        public BLBaseGUID Priority
        {
            get;
            set;
        }

        public long? MaxUsageNumber
        {
            get;
            set;
        }

        public IReadOnlyList<BLBaseBonusSetting> BonusesSettings { get; set; }

        public BLPromotionSchedule Schedule
        {
            get;
        }

        public IReadOnlyList<CurrencyCode> DepositCurrencyCodes { get; set; }

        public IReadOnlyList<CurrencyMoney> MaxDepositAmount { get; set; }

        public long? MaxUsageNumberPerUser { get; set; }

        public IReadOnlyList<CurrencyMoney> MinDepositAmount { get; set; }

        public BLBaseGUID AllowedTrusted { get; set; }

        public IReadOnlyList<BLUser> AllowedReferrers { get; set; }

        public IReadOnlyList<BLBaseGUID> AllowedSexTypes { get; set; }

        public IReadOnlyList<string> AllowedFaces { get; set; }

        public IReadOnlyList<BLUser> AllowedUser { get; set; }

        public IReadOnlyList<BLBaseGUID> AllowedPaymentSystem { get; set; }

        public IReadOnlyList<BLBaseGUID> RequiredCpLevel { get; set; }

        public IReadOnlyList<BLBaseGUID> RequiredPlayerGroup { get; set; }

        public BLBaseGUID DeferredPayment { get; set; }

        public int DeferredPaymentParameter { get; set; }

        public BLBaseGUID DepositsCountMethod { get; set; }

        public string DepositsToPayBonus { get; set; }

        public BLBaseGUID Recurrence { get; set; }

        /// <summary>
        /// Builds the transport from the current property values. Scalar and list fields are set in
        /// the initializer; the optional and user fields that need checks are filled afterwards.
        /// </summary>
        protected override TPromotion ConverToTransport()
        {
            var promotion = new TPromotion
            {
                promotionType = PromotionType.PrepareGuid(),
                priority = Priority.PrepareGuid(),
                names = Names.PrepareLocalizedStrings(),
                descriptions = Descriptions.PrepareLocalizedStrings(),
                maxUsageNumber = MaxUsageNumber,
                bonusesSettings = BonusesSettings.PrepareSettings(),
                schedule = Schedule.CreateTransport(),
                minDepositAmount = MinDepositAmount.PrepareCurrencyMoneysArray(),
                maxDepositAmount = MaxDepositAmount.PrepareCurrencyMoneysArray(),
                maxUsageNumberPerUser = MaxUsageNumberPerUser,
                allowedSexTypes = AllowedSexTypes.PrepareGuidArray(),
                allowedPaymentSystem = AllowedPaymentSystem.PrepareGuidArray(),
                requiredCpLevel = RequiredCpLevel.PrepareGuidArray(),
                requiredPlayerGroup = RequiredPlayerGroup.PrepareGuidArray(),
                allowedTrusted = AllowedTrusted.PrepareNullableBool(),
                depositCurrency = DepositCurrencyCodes.ConvertToTransport(),
                deferredPayment = DeferredPayment.PrepareGuid(),
                deferredPaymentParameter = DeferredPaymentParameter,
                depositsCountMethod = DepositsCountMethod.PrepareGuid(),
                depositsToPayBonus = DepositsToPayBonus.PrepareString(),
                recurrence = Recurrence.PrepareGuid()
            };

            // DepositSum is a nullable struct, so the transport's depositSum is set only when a
            // value exists and otherwise keeps its default.
            if (DepositSum != null)
            {
                promotion.depositSum = DepositSum.Value.CreateTransport();
            }

            // A null or empty face list leaves allowedFaces unset, rather than sending an empty
            // array.
            if (AllowedFaces != null && AllowedFaces.Any())
            {
                promotion.allowedFaces = AllowedFaces.ToArray();
            }

            // Referrers are converted with PrepareUser into an array sized to the list count. A
            // null or empty list is sent as an empty array instead of being left unset.
            if (AllowedReferrers != null && AllowedReferrers.Any())
            {
                promotion.allowedReferrer = new TUser[AllowedReferrers.Count];
                var index = 0;
                foreach (var user in AllowedReferrers)
                {
                    promotion.allowedReferrer[index++] = user.PrepareUser();
                }
            }
            else
            {
                promotion.allowedReferrer = new TUser[0];
            }

            // Allowed users are converted with CreateTransport. As with referrers, having none
            // yields an empty array.
            if (AllowedUser != null && AllowedUser.Any())
            {
                promotion.allowedUser = AllowedUser.Select(user => user.CreateTransport()).ToArray();
            }
            else
            {
                promotion.allowedUser = new TUser[0];
            }

            return promotion;
        }
    }
}
