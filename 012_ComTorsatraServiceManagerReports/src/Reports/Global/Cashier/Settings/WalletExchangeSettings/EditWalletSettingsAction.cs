/*
 * Report action that opens the wallet settings editor. Only the overload that receives a
 * controller does any work, passing the row's server and the current report context on to
 * EditWalletSettingsActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    internal class EditWalletSettingsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit wallet settings";
        }

        protected override string Permission => "Edit wallet settings";

        protected override void Execute(BLBase selectedObject)
        {
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            new EditWalletSettingsActionLogic(selectedObject.Server, controller.CurrentReportContext).Call();
        }
    }
}
