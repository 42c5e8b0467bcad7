using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
	/// <summary>
	/// Two actions that turn chat off, for many selected players or for one.
	/// </summary>
	internal class DisallowMultiPlayerChatAction : MultiSelectionReportAction
	{
		/// <summary>
		/// Both actions are offered only when every selected player has ChatAllowed and is enabled
		/// per UserHelper, and both delegate to AllowPlayerChatActionLogic with false.
		/// </summary>
		public override string GetCaption() => "Disallow chat";

		protected override string Permission => "Disallow Chat (Server Explorer)";

		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			// Cast fails with InvalidCastException on a non-summary item; an empty selection
			// passes because All is true on no elements.
			return selectedObjects.Cast<BLPlayerSummaryInfo>().All(player => player.ChatAllowed && UserHelper.IsPlayerEnabled(player));
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			// Ids are passed through GetBase() before the call, while the single-player action
			// hands over the raw Guid.
			var playerIds = selectedObjects.Select(obj => obj.Guid.GetBase()).ToList();
			new AllowPlayerChatActionLogic().Call(playerIds, false, server);
		}
	}

	internal class DisallowPlayerChatAction : SingleSelectionAction
	{
		public override string GetCaption() => "Disallow chat";

		protected override string Permission => "Disallow Chat (Player Explorer)";

		protected override bool CheckState(BLBase selectedObject)
		{
			var player = (BLPlayerSummaryInfo) selectedObject;
			return player.ChatAllowed && UserHelper.IsPlayerEnabled(player);
		}

		protected override void Execute(BLBase selectedObject)
		{
			// The false argument selects disallowing; the server is taken from the selected
			// object.
			new AllowPlayerChatActionLogic().Call(new[] { selectedObject.Guid }, false, selectedObject.Server);
		}
	}
}
