/*
 * Menu action that opens the payment system settings editor for the single selected row, guarded
 * by its own permission name.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    internal class EditPaymentSystemSettingsAction : SingleSelectionAction
    {
        public override string GetCaption() => "Edit payment system settings";

        public override PermissionsInfo GetPermissions() => new PermissionsInfo("Edit payment system settings");

        /// <summary>
        /// The selection must be a BLPaymentSystemSettingsRow; its payment system id and server
        /// feed the editing logic.
        /// </summary>
        protected override void Execute(BLBase selectedObject) => 
            new EditPaymentSystemSettingsActionLogic(((BLPaymentSystemSettingsRow) selectedObject).PaymentSystemId, selectedObject.Server).Call();
    }
}
