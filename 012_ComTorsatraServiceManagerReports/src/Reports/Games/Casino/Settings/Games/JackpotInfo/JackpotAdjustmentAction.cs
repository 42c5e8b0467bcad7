/*
 * A context action that offers jackpot adjustment for one selected jackpot, gated by the named
 * permission. It is available only for gold jackpots whose status is active or active with pending
 * settings. Running it hands the jackpot and its server to the adjustment logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
	internal class JackpotAdjustmentAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Jackpot adjustment";
		}

		protected override string Permission => "Jackpot adjustment";

		protected override bool CheckState(BLBase selectedObject)
		{
			// The cast assumes the selection is a jackpot info object; any other type throws here.
			BLJackpotInfo jackpot = (BLJackpotInfo) selectedObject;

			BLConstants constants = SessionDataCache.Instance[jackpot.Server].Constants;

			if (!Equals(constants.JackpotType.GoldJackpot, jackpot.JackpotType.Selected))
			{
				return false;
			}

			BLBaseGUID jackpotStatusId = (BLBaseGUID) jackpot.Status.Selected;
			BLJackpotStatus jackpotStatus = constants.JackpotStatus;

			return Equals(jackpotStatus.Active, jackpotStatusId) ||
			       Equals(jackpotStatus.ActiveWithPendingSettings, jackpotStatusId);
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLJackpotInfo jackpot = (BLJackpotInfo) selectedObject;

			new JackpotAdjustmentActionLogic(jackpot, jackpot.Server).Call();
		}
	}
}
