/*
 * Two actions, for a multi-selection view and a single player, that turn the deposit-decline flag
 * on. Each is offered only when every selected player is not yet declined and is enabled by
 * UserHelper, the opposite state test from the decline-off actions, and both call
 * DeclinePlayerDepositsActionLogic with decline true, which confirms with the user first.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
	internal class DeclineOnPlayerDepositsAction : MultiSelectionReportAction
	{
		public override string GetCaption() => "Decline deposits on";

		protected override string Permission => "Decline player deposits on (Server Explorer)";

		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			// Cast throws InvalidCastException on any item that is not a BLPlayerSummaryInfo; All
			// yields true for an empty selection.
			return selectedObjects.Cast<BLPlayerSummaryInfo>().All(obj => !obj.IsDeclined && UserHelper.IsPlayerEnabled(obj));
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			// Ids are converted with GetBase() before the call, unlike the single-player path.
			var playerIds = selectedObjects.Select(obj => obj.Guid.GetBase()).ToList();
			new DeclinePlayerDepositsActionLogic().Call(playerIds, decline: true, server);
		}
	}

	internal class DeclineOnPlayerDepositsForPlayerAction : SingleSelectionAction
	{
		public override string GetCaption() => "Decline deposits on";

		protected override string Permission => "Decline player deposits on (Player Explorer)";

		protected override bool CheckState(BLBase selectedObject)
		{
			var player = (BLPlayerSummaryInfo) selectedObject;
			return !player.IsDeclined && UserHelper.IsPlayerEnabled(player);
		}

		protected override void Execute(BLBase selectedObject)
		{
			// Uses the object's own Server because no server is passed in.
			new DeclinePlayerDepositsActionLogic().Call(new[] { selectedObject.Guid }, decline: true, selectedObject.Server);
		}
	}
}
