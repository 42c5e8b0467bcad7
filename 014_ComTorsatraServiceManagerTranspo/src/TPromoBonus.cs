/*
 * Identifiable promo bonus record linking a player, promotion and usage guid to its bonus setting,
 * reward and status, with affiliate and deposit details and nullable creation, change and
 * expiration dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromoBonus : TIdentifiableTransportObject
	{
		public TAffiliateInfo           affiliateInfo;
		/// <summary>
		/// bonusSetting holds one TAbstractBonusSetting while manualBonusSettings holds an array;
		/// any subclass such as TFlatAmountBonusSetting or TRandomPrizeBonusSetting can appear in
		/// either.
		/// </summary>
		public TAbstractBonusSetting    bonusSetting;
		public TGuid                    bonusType;
		public int[]                    chosenRandomOptions;
		public string                   comment;
		/// <summary>
		/// These DateTime? fields stay null when unset rather than taking a default DateTime.
		/// </summary>
		public DateTime?                creationDate;
		public TCurrencyCode            depositCurrency;
		public TGuid                    depositPaymentSystem;
		public DateTime?                expirationDate;
		public string                   face;
		public DateTime?                lastChangeDate;
		public TTextSource[]            lockedBonusSettings;
		public TAbstractBonusSetting[]  manualBonusSettings;
		public TPlayer                  player;
		public TGuid                    promoType;
		public TGuid                    promoUsageGuid;
		public TGuid                    promotionId;
		public TTextSource[]            releaseStats;
		public TBonusReward             reward;
		public TGuid                    status;
		public bool                     unsealedRandom;
		public TInitiator               usageInitiator;
	}
}
