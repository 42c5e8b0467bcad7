/*
 * Single-selection variant that only works with player summary rows. The selected object is cast
 * to BLPlayerSummaryInfo, so another type throws InvalidCastException. The suspicious flag is
 * always false, and subclasses supply the action type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
	internal abstract class ChangePlayerStatusAction : SingleSelectionAction
	{
		protected abstract ChangePlayerStatusBean.ActionTypes ActionType { get; }

		protected override bool CheckState(BLBase selectedObject)
		{
			return UserHelper.IsPlayerEnabled((BLPlayerSummaryInfo)selectedObject);
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLPlayerSummaryInfo player = (BLPlayerSummaryInfo)selectedObject;

			new ChangePlayerStatusActionLogic(this.ActionType, player.Player, false, selectedObject.Server).Call();
		}
	}
}
