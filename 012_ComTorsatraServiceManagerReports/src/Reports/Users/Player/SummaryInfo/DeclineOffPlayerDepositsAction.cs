/*
 * Two actions, one for a multi-selection view and one for a single player, that turn the
 * deposit-decline flag off. Each is offered only when every selected player is currently declined
 * and enabled by UserHelper, and both pass the ids to DeclinePlayerDepositsActionLogic with
 * decline false, which asks for confirmation before the server call.
 */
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
	internal class DeclineOffPlayerDepositsAction : MultiSelectionReportAction
	{
		public override string GetCaption() => "Decline deposits off";

		protected override string Permission => "Decline player deposits off (Server Explorer)";

		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			// Cast throws InvalidCastException if any selected item is not a BLPlayerSummaryInfo;
			// All returns true for an empty selection.
			return selectedObjects.Cast<BLPlayerSummaryInfo>().All(obj => obj.IsDeclined && UserHelper.IsPlayerEnabled(obj));
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			// Ids go through Guid.GetBase() here, whereas the single-player action passes the Guid
			// directly.
			var playerIds = selectedObjects.Select(obj => obj.Guid.GetBase()).ToList();
			new DeclinePlayerDepositsActionLogic().Call(playerIds, decline: false, server);
		}
	}

	internal class DeclineOffPlayerDepositsForPlayerAction : SingleSelectionAction
	{
		public override string GetCaption() => "Decline deposits off";

		protected override string Permission => "Decline player deposits off (Player Explorer)";

		protected override bool CheckState(BLBase selectedObject)
		{
			var player = (BLPlayerSummaryInfo) selectedObject;
			// Same rule as the multi-selection check, for one player.
			return player.IsDeclined && UserHelper.IsPlayerEnabled(player);
		}

		protected override void Execute(BLBase selectedObject)
		{
			// The server comes from the selected object itself, since this Execute receives no
			// server argument.
			new DeclinePlayerDepositsActionLogic().Call(new[] { selectedObject.Guid }, decline: false, selectedObject.Server);
		}
	}
}
