/*
 * Report action for a single selected transaction fee row. It opens the fee editor when the user
 * has the edit permission on that row's server, and otherwise opens the row as an object.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    internal class EditFeesAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit fees";
        }

        /// <summary>
        /// This permission string is what GetPermissions supplies to the check in Execute.
        /// </summary>
        protected override string Permission => "Edit transaction fees from players (Server Explorer)";

        protected override void Execute(Com.Torsatra.ServiceManager.BizLogic.BLBase selectedObject, IController controller)
        {
            // Uses the controller's first selected object, not the selectedObject parameter, and
            // casts it, so the selection has to be a BLTransactionFeeFromPlayers.
            var transactionFee = (BLTransactionFeeFromPlayers)controller.FirstSelectedObject;
            // Permission is checked against the server the fee row came from.
            if (ReportsBase.Permissions.PermissionsUtils.Check(GetPermissions(), transactionFee.Server))
            {
                new EditFeesActionLogic(transactionFee, controller.CurrentReportContext).Call();
            }
            else
            {
                // Without permission, the row is opened through OpenObjectManager instead of the
                // editor.
                OpenObjectManager.Instance.OpenObject(transactionFee);
            }
        }
    }
}
