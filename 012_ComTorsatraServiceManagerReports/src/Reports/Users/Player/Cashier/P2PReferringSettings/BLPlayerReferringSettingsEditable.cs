/*
 * An editable view of a player's referral settings. The constructor reads the memo, bonus flag,
 * campaign type, player and list of promotion settings from the transport. ConverToTransport
 * builds a new transport to send back. Only the bonus flag and the promotion list have setters;
 * the rest is read-only.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
	using System.Collections.Generic;

	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Com.Torsatra.ServiceManager.TransportLayer;

	internal class BLPlayerReferringSettingsEditable : BLBaseLogicTransportable<TPlayerReferringSettings>
	{
		public BLPlayerReferringSettingsEditable(TPlayerReferringSettings transport, IServer server) : base(transport)
		{
			this.AsMemo = new BLTextSources(transport.asMemo, server);
			this.BonusEnabled = transport.bonusEnabled;
			this.CampaignType = TLConverter.GetBaseGUID(transport.campaignType);
			this.CampaignTypeName = transport.campaignTypeName;
			this.Player = TLConverter.GetPlayer(transport.player, server);
			// P2PPromotionSettingsTransportConverter builds this list, and its PrepareSettings
			// turns the list back into transports in ConverToTransport.
			this.PromotionSettings = P2PPromotionSettingsTransportConverter.GetSettings(transport.promotionSettings, server);
		}

		public BLTextSources AsMemo { get; }

		public bool BonusEnabled { get; set; }

		public BLBaseGUID CampaignType { get; }

		public string CampaignTypeName { get; }

		public BLPlayer Player { get; }

		public IReadOnlyList<BLBaseP2PPromotionSetting> PromotionSettings { get; set; }

		protected override TPlayerReferringSettings ConverToTransport()
		{
			// Only the bonus flag, promotion settings and player are written; the memo, campaign
			// type and campaign name are not copied out. A null Player is sent as a null player.
			return new TPlayerReferringSettings
			{
				bonusEnabled = this.BonusEnabled,
				promotionSettings = P2PPromotionSettingsTransportConverter.PrepareSettings(this.PromotionSettings),
				player = this.Player?.GetPlayer()
			};
		}
	}
}
