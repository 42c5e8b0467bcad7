/*
 * Backs a single-selection command that opens deposit bonus settings editing. Only users with its
 * permission string can run it, and it works from the controller's current selection, server and
 * report context.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.ReportsBase;
	using System;

	internal class DepositBonusSettingsAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Edit deposit bonus settings";
		}

		protected override string Permission
		{
			get { return "Edit deposit bonus settings (Server Explorer)"; }
		}

		protected override void Execute(BLBase selectedObject, IController controller)
		{
			// The selected object comes from controller.FirstSelectedObject, not from the
			// selectedObject argument. It is cast to BLDepositBonusSetting, so any other selected
			// type fails the cast.
			AllDepositBonusSettingsActionLogic actionLogic =
				new AllDepositBonusSettingsActionLogic((BLDepositBonusSetting)controller.FirstSelectedObject, (IServer)controller.CurrentServer, controller.CurrentReportContext);
			actionLogic.Call(null, null);
		}


		protected override void Execute(BLBase selectedObject)
		{
			throw new NotImplementedException();
		}
	}
}
