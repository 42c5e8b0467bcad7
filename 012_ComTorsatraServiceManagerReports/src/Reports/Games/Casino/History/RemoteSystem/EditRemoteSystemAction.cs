/*
 * Context-menu action for editing a remote system's parameters. Users who pass the permission
 * check get the edit form; everyone else gets the object opened through OpenObjectManager.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    internal class EditRemoteSystemAction:SingleSelectionAction
    {
        public override string GetCaption() => "Edit parameters";

        protected override string Permission => "Edit remote system parameters";

        protected override void Execute(BLBase selectedObject)
        {
            RemoteSystemReport remoteSystem = (RemoteSystemReport) selectedObject;

            // The check runs against the server that owns the selected report, not a global one.
            if (PermissionsUtils.Check(GetPermissions(), remoteSystem.Server))
            {
                new RemoteSystemActionLogic(remoteSystem).Call();
            }
            else
            {
                OpenObjectManager.Instance.OpenObject(remoteSystem);
            }
        }
    }
}
