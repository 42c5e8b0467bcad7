/*
 * The player-specific variant of the deposit limits edit action. It is available only while the
 * owning player is enabled. It runs through the overload that also receives the controller, so the
 * editing logic gets the player and the current report context. Without permission on the server,
 * it opens the limits object instead.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    internal class EditDepositLimitsForPlayerAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit deposit limits";
        }

        protected override string Permission => "Edit player personal deposit limits";

        /// <summary>
        /// Decides availability from the player's state: the action is enabled only when UserHelper
        /// reports the limits' user as an enabled player.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return UserHelper.IsPlayerEnabled(((BLDepositLimitsForPlayer)selectedObject).User);
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var depositLimits = (BLDepositLimitsForPlayer)selectedObject;
            var server = depositLimits.Server;
            if (PermissionsUtils.Check(GetPermissions(), server))
                new DepositLimitsActionLogic(depositLimits, depositLimits.User, server, controller.CurrentReportContext).Call();
            else
                OpenObjectManager.Instance.OpenObject(depositLimits);
        }

        /// <summary>
        /// The overload without a controller is not supported and always throws, so this action
        /// works only when invoked with a controller.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            throw new NotSupportedException();
        }
    }
}
