/*
 * Wraps one player revenue payment row from the server as a read-only report object. The protected
 * constructor converts each transport field once into a readonly field: the date through
 * TLConverterBase, and the player and both money amounts through TLConverter. The attributed
 * properties then expose those fields for display. GetOrderProperties gives the column order by
 * property name, and DefaultExplorer returns the name of the player link property.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Referring.RevenuePayments
{
	using System;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Base;
	using TransportLayer;

	[ClassVersion("1.1")]
	internal class BLPlayerRevenuePayment : BLReportBase
	{
		private readonly DateTime date;
		private readonly BLUser player;
		private readonly int referredVipMembers;
		private readonly Money revenuePerVipMember;
		private readonly Money totalRevenue;

		protected BLPlayerRevenuePayment(TPlayerRevenuePayment transport, IServer server) : base(transport, server)
		{
			this.date = TLConverterBase.GetDateTime(transport.date);
			this.player = TLConverter.GetUser(transport.user, server);
			this.referredVipMembers = transport.referredMembers;
			this.revenuePerVipMember = TLConverter.GetMoney(transport.revenuePerMember);
			this.totalRevenue = TLConverter.GetMoney(transport.totalRevenue);
		}

		/// <summary>
		/// Leaves every field at its default: a null player, a zero member count and default money
		/// values.
		/// </summary>
		protected BLPlayerRevenuePayment()
		{
		}

		[CommonCategory]
		[DisplayText("Date")]
		public DateTime Date => this.date;

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public UserExplorerLink PlayerLogin => new UserExplorerLink(this.player);

		[CommonCategory]
		[DisplayText("Referred VIP members")]
		public int ReferredVipMembers => this.referredVipMembers;

		[CommonCategory]
		[DisplayText("Revenue per VIP member")]
		public Money RevenuePerVipMember => this.revenuePerVipMember;

		[CommonCategory]
		[DisplayText("Total revenue")]
		public Money TotalRevenue => this.totalRevenue;

		public override string DefaultExplorer => "PlayerLogin";
		public override string GetCaption() => "P2P Revenue Payment";

		/// <summary>
		/// Entries are this class's property names, so renaming a property needs the same change
		/// here and, for PlayerLogin, in DefaultExplorer.
		/// </summary>
		public override string[] GetOrderProperties() => new[] { "Date", "PlayerLogin", "ReferredVipMembers", "RevenuePerVipMember", "TotalRevenue" };
	}
}
