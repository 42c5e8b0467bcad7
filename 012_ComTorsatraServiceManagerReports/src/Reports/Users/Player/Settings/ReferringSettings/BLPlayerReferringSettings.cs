/*
 * Shows a player's P2P referring settings through the shared referring settings row. It adds only
 * a caption and a column order: player, campaign type name, bonus status, and the memo text last.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.ReferringSettings
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings;
	using TransportLayer;

	[ClassVersion("1.6")]
	internal class BLPlayerReferringSettings : BLReferringSettings
	{
		protected BLPlayerReferringSettings(TPlayerReferringSettings transport, IServer server) : base(transport, server)
		{
		}

		protected BLPlayerReferringSettings()
		{
		}

		public override string GetCaption() => "Referring Settings";

		public override string[] GetOrderProperties() => new[] { "Player", "CampaignTypeName", "BonusStatus", "AsMemo" };
	}
}
