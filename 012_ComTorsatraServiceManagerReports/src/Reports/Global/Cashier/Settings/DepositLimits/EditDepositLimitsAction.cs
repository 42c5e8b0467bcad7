/*
 * A single-selection action that edits the deposit limits of the selected object. It first checks
 * the action's permission against that object's server. If the check passes, it runs the deposit
 * limits editing logic. Otherwise it only opens the object through the shared object manager.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    internal class EditDepositLimitsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit deposit limits";
        }

        protected override string Permission => "Edit deposit limits (Server Explorer)";

        protected override void Execute(BLBase selectedObject)
        {
            var server = selectedObject.Server;
            // The check is made against the selected object's own server, not against a global
            // setting.
            if (PermissionsUtils.Check(GetPermissions(), server))
                new DepositLimitsActionLogic((BLDepositLimits)selectedObject, server).Call();
            else
                OpenObjectManager.Instance.OpenObject(selectedObject);
        }
    }
}
