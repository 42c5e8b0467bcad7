/*
 * Changes the status of one or more players picked in a report, where each row is either a player
 * summary or a suspicious-player record. CheckState enables the action only when the player behind
 * every selected row passes UserHelper.IsPlayerEnabled. Execute hands the work to
 * ChangePlayerStatusActionLogic, which gets a player object for one row or a GUID list for
 * several. Subclasses supply only the action type.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
	internal abstract class ChangeMultiPlayerStatusAction : MultiSelectionReportAction
	{
		protected abstract ChangePlayerStatusBean.ActionTypes ActionType { get; }

		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			// All returns true for an empty list, so an empty selection passes this check.
			bool result = selectedObjects.All<BLBase>(delegate(BLBase selectedObject)
			{
				BLPlayer player = GetPlayer(selectedObject);
				return UserHelper.IsPlayerEnabled(player);
			});

			return result;
		}

		private static BLPlayer GetPlayer(BLBase selectedObject)
		{
			// Only these two row types are handled; any other type throws, which makes CheckState
			// throw rather than return false.
			if (selectedObject is BLPlayerSummaryInfo)
			{
				return (selectedObject as BLPlayerSummaryInfo).Player;
			}

			if (selectedObject is BLSuspiciousPlayer)
			{
				return (selectedObject as BLSuspiciousPlayer).Player;
			}

			throw new TorsatraException("Unsupported type: " + selectedObject.GetType());
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			BLBase first = selectedObjects.First();
			// The suspicious flag comes from the first row only and is applied to the whole
			// selection.
			bool suspicious = first is BLSuspiciousPlayer;

			// One row uses the player overload, which also fills login, status, activity and
			// reactivation date for the form.
			if (selectedObjects.Count == 1)
			{
				new ChangePlayerStatusActionLogic(this.ActionType, GetPlayer(first), suspicious, server).Call();
				return;
			}

			new ChangePlayerStatusActionLogic(this.ActionType, new BLGUIDList(selectedObjects), suspicious, server).Call();
		}
	}
}
