/*
 * An action on a deposit page settings report row that opens the settings editor for that row's
 * server, passing the row's face.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage
{
    public class EditDepositPageSettingsAction : SingleSelectionAction
    {
        protected override string Permission => "Edit deposit page settings";

        public override string GetCaption()
        {
            return "Edit deposit page settings";
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast requires the selection to be a DepositPageSettingsReport; any other type
            // throws InvalidCastException.
            var depositPageSettings = (DepositPageSettingsReport)selectedObject;
            var depositPageSettingsService = new DepositPageSettingsService(depositPageSettings.Server);
            depositPageSettingsService.Edit(depositPageSettings.Face);
        }
    }
}
