/*
 * Edit action for one player's transfer limits. CheckState enables the action only when the first
 * selected BLTransferLimitsForPlayer belongs to an enabled player. Execute runs
 * TransferLimitsActionLogic for that player and report context if the permission check on its
 * server passes; otherwise it just opens the row.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits
{
    internal class EditPlayersTransfersLimitAction : OpenObjectMultiAction
    {
        #region Overrides

        public override string GetCaption()
        {
            return "Edit P2P transfers limits";
        }
       
        protected override string Permission { get { return "Edit P2P tranfers limits (Player Explorer)"; } }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            var selectedObject = CollectionUtils.GetFirstElement<BLTransferLimitsForPlayer>(selectedObjects);

            return UserHelper.IsPlayerEnabled(selectedObject.Player);
        }

        protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
        {
            // Direct cast: a first selected object of any other type throws InvalidCastException
            // here.
            var selectedObject = (BLTransferLimitsForPlayer) controller.FirstSelectedObject;
            var server = selectedObject.Server;

            if (PermissionsUtils.Check(GetPermissions(), server))
            {
                // Unlike the common action, this passes the selected player in addition to the
                // report context and server.
                var actionLogic = new TransferLimitsActionLogic(selectedObject.Player, controller.CurrentReportContext,
                    server);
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
