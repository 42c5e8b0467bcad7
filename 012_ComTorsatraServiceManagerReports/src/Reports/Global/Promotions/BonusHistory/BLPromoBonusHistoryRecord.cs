/*
 * Turns one TPromoBonusHistoryRecord received from the server into a read-only bonus history
 * report row. The constructor does all the work: it converts GUIDs, dates and dictionary keys into
 * display values through the TLConverter helpers and the server's dictionaries, and builds
 * explorer links for the player and the affiliate. It also keeps the raw promotion identifiers,
 * deposit currency, payment system and bonus settings. These carry no display attributes and back
 * the IPromotion interface, which the open-promotion action reads to choose and open the matching
 * editor.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory
{
	[ClassVersion("1.10")]
	internal class BLPromoBonusHistoryRecord : BLReportBase, IPromotion
	{
		protected BLPromoBonusHistoryRecord()
		{
		}

		/// <summary>
		/// Every property is set here exactly once; the setters are private, so a row does not
		/// change after construction.
		/// </summary>
		protected BLPromoBonusHistoryRecord(TPromoBonusHistoryRecord transport, IServer server)
			: base(transport, server)
		{
			var bonusId = TLConverterBase.GetBaseGUID(transport.bonusId);
			BonusId = bonusId;

			// Named dictionary lookups with the transport key turn type identifiers into readable
			// text for the given server.
			BonusType = TLConverter.GetDictionaryValueByKey("DYID_PROMO_BONUS_TYPE", transport.bonusType, server);
			Comment = StringUtils.ReplaceEndsOfLines(transport.comment);
			Date = TLConverterBase.GetDateTime(transport.date);
			Face = transport.face;
			var initiator = TLConverter.GetInitiator (transport.initiator);
            Initiator = UserHelper.GetLoginOrSystem(initiator);
			var player = TLConverter.GetPlayer(transport.player, server);
			// ShortId and the Player link both come from the one player object converted on the
			// line above.
			ShortId = player.ShortId;
			Player = new PlayerExplorerLink(player);
			PromoType = TLConverter.GetDictionaryValueByKey("DYID_PROMO_TYPE", transport.promoType, server);

			// The record type is kept twice: the raw GUID in RecordTypeId and its dictionary text
			// in RecordType, both read from the same transport field.
			RecordTypeId = TLConverterBase.GetBaseGUID(transport.recordType);
			RecordType = TLConverter.GetDictionaryValueByKey("DYID_PROMO_BONUS_HISTORY_TYPE",
				transport.recordType, server);
			Reward = BonusRewardTransportConverter.GetBonusReward(transport.reward, server);

			// Without affiliate info Affiliate stays null; with it, only the Agent and Webmaster
			// user types produce a link, and any other user type also leaves Affiliate null.
			if (transport.affiliateInfo != null)
			{
				var affName = TLConverter.PrepareString(transport.affiliateInfo.login);
				var affType = TLConverterBase.GetBaseGUID(transport.affiliateInfo.userType);
				var affId = new BLGUID(transport.affiliateInfo.userId, server);

				if (Constants.UserTypes.Agent.Equals(affType))
					Affiliate = new AgentExplorerLink(affId, affName);
				else if (Constants.UserTypes.Webmaster.Equals(affType))
					Affiliate = new AffiliateExplorerLink(affId, affName);
			}

			// These raw values are what IPromotion exposes; PromoTypeId decides which editor the
			// open-promotion action uses, and it is read from the same transport field that
			// PromoType was looked up with.
			PromoTypeId = TLConverterBase.GetBaseGUID(transport.promoType);
			PromotionId = TLConverterBase.GetBaseGUID(transport.promotionId);
			DepositCurrencyCode = CurrencyExtensions.Create(transport.depositCurrency);
			DepositPaymentSystem = TLConverterBase.GetBaseGUID(transport.depositPaymentSystem);
			ManualBonusSettings = BonusSettingsTransportConverter.GetSettings(transport.manualBonusSettings, server);

			BonusSetting = BonusSettingsTransportConverter.GetSetting(transport.bonusSetting, server);
			// Only a random-prize setting takes the chosen options from the transport; other
			// setting types and a null setting skip this step.
			var randomSetting = BonusSetting as BLRandomPrizeBonusSetting;
			if (randomSetting != null)
				randomSetting.ChooseOptions(transport.chosenRandomOptions);
		}

		[CommonCategory]
		[DisplayText("Bonus ID")]
		public BLBaseGUID BonusId { get; private set; }

		[CommonCategory]
		[DisplayText("Reward type")]
		public string BonusType { get; private set; }

		[CommonCategory]
		[DisplayText("Comment")]
		public string Comment { get; private set; }

		[CommonCategory]
		[DisplayText("Date")]
		[DisplayFormatString("G")]
		public DateTime Date { get; private set; }

		[CommonCategory]
		[DisplayText("Face")]
		public string Face { get; private set; }

		[CommonCategory]
		[DisplayText("Initiator")]
		public string Initiator { get; private set; }

		[CommonCategory]
		[DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; private set; }

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public PlayerExplorerLink Player { get; private set; }

		[CommonCategory]
		[DisplayText("Affiliate")]
        [Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
		[ShowLinkButton]
		public ExplorerLink Affiliate { get; private set; }

		[CommonCategory]
		[DisplayText("Promotion type")]
		public string PromoType { get; private set; }

		[CommonCategory]
		[DisplayText("Operation type")]
		public string RecordType { get; private set; }

		[CommonCategory]
		[DisplayText("Reward")]
        public BLBonusReward Reward { get; private set; }


        public BLBaseGUID PromoTypeId { get; private set; }
        public BLBaseGUID PromotionId { get; private set; }
        public CurrencyCode DepositCurrencyCode { get; private set; }
        public BLBaseGUID DepositPaymentSystem { get; private set; }
        public IReadOnlyList<BLBaseBonusSetting> ManualBonusSettings { get; private set; }
        public BLBaseBonusSetting BonusSetting { get; private set; }
        public BLBaseGUID RecordTypeId { get; private set; }

        #region BLReportBase

		public override string GetCaption()
		{
			return "Bonus History";
		}

		/// <summary>
		/// The Player link column is listed here; the per-player subclass lists PlayerName in the
		/// same position instead.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			       	{
						"Face", "Initiator", "Date", "BonusId", "ShortId", "Player", "Affiliate", "PromoType",
						"BonusType", "Reward", "RecordType", "Comment"
			       	};
		}

		#endregion
	}
}
