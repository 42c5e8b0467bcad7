/*
 * Adds a server-tree action, guarded by the "Load pseudonyms" permission, that opens the bulk
 * pseudonym import window for the chosen server through LoadPseudonymsActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms
{
    public class LoadPseudonymsAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Load pseudonyms";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("Load pseudonyms");
        }

        protected override void Execute(IServer server)
        {
            new LoadPseudonymsActionLogic(server).Call();
        }
    }
}
