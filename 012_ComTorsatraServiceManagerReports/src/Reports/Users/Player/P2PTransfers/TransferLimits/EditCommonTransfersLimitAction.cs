/*
 * Edit action for the common transfer limits. If the permission check passes for the selected
 * object's server, it runs TransferLimitsActionLogic for the current report context. Otherwise it
 * only opens the selected object. Only the first selected object is used, and only to find the
 * server and to open it.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits
{
    internal class EditCommonTransfersLimitAction : OpenObjectMultiAction
    {
        #region Overrides

        public override string GetCaption()
        {
            return "Edit P2P transfers limits";
        }

        protected override string Permission { get { return "Edit P2P tranfers limits (Server Explorer)"; } }

        protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
        {
            var selectedObject = controller.FirstSelectedObject;
            var server = selectedObject.Server;

            // Permissions are checked against the server of the first selected object, not against
            // the selectedObjects list.
            if (PermissionsUtils.Check(GetPermissions(), server))
            {
                var actionLogic = new TransferLimitsActionLogic(controller.CurrentReportContext, server);
                actionLogic.Call();
            }
            else
            {
                OpenObjectManager.Instance.OpenObject(selectedObject);
            }
        }

        #endregion
    }
}
