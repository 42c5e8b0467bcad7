/*
 * Identifiable history record of a promo bonus, sharing most fields with TPromoBonus but using one
 * nullable date, a bonusId, an initiator and a recordType in place of its status and several date
 * fields.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromoBonusHistoryRecord : TIdentifiableTransportObject
	{
		public TAffiliateInfo           affiliateInfo;
		public TGuid                    bonusId;
		public TAbstractBonusSetting    bonusSetting;
		public TGuid                    bonusType;
		public int[]                    chosenRandomOptions;
		public string                   comment;
		/// <summary>
		/// date is DateTime?, so it stays null unless set.
		/// </summary>
		public DateTime?                date;
		public TCurrencyCode            depositCurrency;
		public TGuid                    depositPaymentSystem;
		public string                   face;
		public TInitiator               initiator;
		public TAbstractBonusSetting[]  manualBonusSettings;
		public TPlayer                  player;
		public TGuid                    promoType;
		public TGuid                    promotionId;
		public TGuid                    recordType;
		public TBonusReward             reward;
	}
}
