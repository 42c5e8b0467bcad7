/*
 * Single-selection action that opens deposit bonus editing for the selected row's player.
 * CheckState enables it only when that player is enabled. Execute passes the row, its player, its
 * server and the controller's current report context to AllDepositBonusSettingsActionLogic and
 * calls it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.BonusRates
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Com.Torsatra.ServiceManager.ReportsBase;

	internal class DepositBonusSettingsForPlayerAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Edit deposit bonus settings";
		}
		protected override string Permission => "Edit player deposit bonus settings (Player Explorer)";

		protected override bool CheckState(BLBase selectedObject)
		{
			// The cast assumes the row is a BLPlayerDepositBonusSetting; any other type throws
			// InvalidCastException.
			return UserHelper.IsPlayerEnabled(((BLPlayerDepositBonusSetting)selectedObject).Player);
		}

		protected override void Execute(BLBase selectedObject, IController controller)
		{
			var depositBonusSetting = (BLPlayerDepositBonusSetting)selectedObject;
			new AllDepositBonusSettingsActionLogic(depositBonusSetting, depositBonusSetting.Player,
				depositBonusSetting.Server, controller.CurrentReportContext).Call();
		}
	}
}
