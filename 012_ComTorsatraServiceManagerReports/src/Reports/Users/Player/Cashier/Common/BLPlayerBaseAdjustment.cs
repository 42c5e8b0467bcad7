/*
 * Adjustment row that also knows the player it belongs to. The constructor converts the
 * transport's player, remembers it, and copies its short ID. The row then exposes a clickable link
 * to that player and, through INewContextObject, the player's GUID as its context. It sets a fixed
 * caption and default explorer, and puts the player column into the display order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common
{
	[ClassVersion("1.2")]
	internal class BLPlayerBaseAdjustment : BLBaseAdjustment, INewContextObject
	{
		private readonly BLPlayer player;

		[CommonCategory,
		 DisplayText("Short ID"),
		 Feature(FeatureKeys.SHORT_ID)]
		public ShortId ShortId { get; }

		[CommonCategory,
		 DisplayText("Player"),
		 ShowLinkButton]
		public PlayerExplorerLink Player
		{
			// Returns null when no player is set. Otherwise a new link object is built on each
			// read.
			get { return player == null ? null : new PlayerExplorerLink(player); }
		}

		public BLGUID ContextId
		{
			get { return player.Guid; }
		}

		public override string DefaultExplorer
		{
			get { return "PlayerAccount"; }
		}

		protected BLPlayerBaseAdjustment()
		{
		}

		protected BLPlayerBaseAdjustment(TAdjustment adjustment, IServer server) : base(adjustment, server)
		{
			player = TLConverter.GetPlayer(adjustment.player, server);
			// ShortId is taken from the converted player once, at construction time.
			ShortId = player.ShortId;
		}

		public override string GetCaption()
		{
			return "Adjustment";
		}

		public override string[] GetOrderProperties()
		{
			// Player sits between Initiator and Amount, and ShortId is not part of this list.
			return new[]
			{
				nameof(Date),
				nameof(Initiator),
				nameof(Player),
				nameof(Amount),
				nameof(Comment)
			};
		}
	}
}
