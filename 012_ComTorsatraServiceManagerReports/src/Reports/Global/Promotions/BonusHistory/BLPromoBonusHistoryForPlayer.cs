/*
 * Per-player form of the bonus history record: it adds a plain-text PlayerName column and lists it
 * where the base lists the Player link in the order of displayed properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory
{
	[ClassVersion("1.7")]
	internal class BLPromoBonusHistoryForPlayer: BLPromoBonusHistoryRecord
	{
		protected BLPromoBonusHistoryForPlayer()
		{
		}

		#region BLPromoBonusHistoryForPlayer
		protected BLPromoBonusHistoryForPlayer(TPromoBonusHistoryRecord transport, IServer server)
			: base(transport, server)
		{
			// The base constructor has already set Player, so its text can be read here;
			// PlayerName is fixed at construction and does not follow later changes to Player.
			PlayerName = Player.ToString();
		}

		[CommonCategory]
		[DisplayText("Player")]
		public string PlayerName { get; }

		#endregion

		#region BLReportBase

		public override string[] GetOrderProperties()
		{
			return new[]
			       	{
						"Face", "Initiator", "Date", "BonusId", "ShortId", "PlayerName", "Affiliate", "PromoType",
						"BonusType", "Reward", "RecordType", "Comment"
			       	};
		}

		#endregion
	}
}
