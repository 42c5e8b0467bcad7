/*
 * Row of the general ban list. It extends the per-player row with the player's face and a link to
 * the player. The link is built from Player, which the base constructor sets before this
 * constructor body runs.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList {
	[ClassVersion("1.1")]
	class BLBansList : BLBansListForPlayer
	{
		protected BLBansList()
		{
		}

		protected BLBansList(TBan transport, IServer server)
			: base(transport, server)
		{
			// Player is already filled here, because the base constructor runs first.
			this.PlayerLink = new PlayerExplorerLink(this.Player, true);
		}

		[CommonCategory]
		[DisplayText("Face")]
		[DefaultHidden]
		public string Face => this.Player.Face;

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public PlayerExplorerLink PlayerLink { get; }

		public override string GetCaption() => "Ban list";

		/// <summary>
		/// The PlayerLink column takes the place of the base PlayerLogin column, and Face is added,
		/// although hidden by default.
		/// </summary>
		public override string[] GetOrderProperties() {
			return new[] {
				"Initiator",
				"Face",
				"ShortId",
				"PlayerLink",
				"BanDate",
				"BanEndDate", "Status", "Game",
				"Info"
			};
		}
	}
}
