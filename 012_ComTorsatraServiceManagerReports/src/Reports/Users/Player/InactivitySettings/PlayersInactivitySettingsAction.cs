/*
 * A single-selection action that opens the inactivity settings editor for the selected object's
 * server. Users without the permission get the object opened instead.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.InactivitySettings
{
    class PlayersInactivitySettingsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit inactivity settings";
        }

        protected override string Permission
        {
            get { return "Edit inactivity settings"; }
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // Reads the object from controller.FirstSelectedObject; the selectedObject argument is
            // not used. The permission check runs against that object's server.
            BLBase obj = controller.FirstSelectedObject;
            IServer server = obj.Server;

            if (PermissionsUtils.Check(GetPermissions(), server))
            {
                // The current report context is passed along so the report can be reloaded after a
                // successful save.
                PlayersInactivitySettingsActionLogic action = new PlayersInactivitySettingsActionLogic(server, controller.CurrentReportContext);
                action.Call();
            }
            else
                OpenObjectManager.Instance.OpenObject(obj);
        }

    }
}
