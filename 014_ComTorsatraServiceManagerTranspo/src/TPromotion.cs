namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromotion : TIdentifiableTransportObject
	{
		/// <summary>
		/// Identifiable promotion definition: eligibility lists for faces, payment systems,
		/// referrers, users, sex types, levels and groups, per-currency deposit limits, usage caps,
		/// bonus settings, localized names and descriptions, and a TPromotionSchedule.
		/// </summary>
		public string[]                allowedFaces;
		public TGuid[]                 allowedPaymentSystem;
		public TUser[]                 allowedReferrer;
		public TGuid[]                 allowedSexTypes;
		// Optional field. Should be set to null if not provided.
		public bool?                   allowedTrusted;
		public TUser[]                 allowedUser;
		public TAbstractBonusSetting[] bonusesSettings;
		/// <summary>
		/// deferredPaymentParameter is a plain int paired with this deferredPayment TGuid and
		/// defaults to 0.
		/// </summary>
		public TGuid                   deferredPayment;
		public int                     deferredPaymentParameter;
		public TCurrencyCode[]         depositCurrency;
		public TCurrencyMoney          depositSum;
		public TGuid                   depositsCountMethod;
		public string                  depositsToPayBonus;
		public TLocalizedString[]      descriptions;
		public TCurrencyMoney[]        maxDepositAmount;
		/// <summary>
		/// The usage caps are long?, so null means no value was given, which differs from 0;
		/// usageNumber is a plain long and defaults to 0.
		/// </summary>
		public long?                   maxUsageNumber;
		public long?                   maxUsageNumberPerUser;
		public TCurrencyMoney[]        minDepositAmount;
		public TLocalizedString[]      names;
		public TGuid                   priority;
		public TGuid                   promotionType;
		public TGuid                   recurrence;
		public TGuid[]                 requiredCpLevel;
		public TGuid[]                 requiredPlayerGroup;
		public TPromotionSchedule      schedule;
		public long                    usageNumber;
	}
}
