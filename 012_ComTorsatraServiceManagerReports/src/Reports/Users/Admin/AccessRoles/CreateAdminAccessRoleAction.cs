/*
 * Report action captioned "Create new role" and gated by the "Create administrator role"
 * permission; it starts the role editor logic for the selected object's server without a role
 * Guid.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles
{
    internal class CreateAdminAccessRoleAction : SingleSelectionAction
    {
        public override string GetCaption() => "Create new role";

        protected override string Permission => "Create administrator role";

        protected override void Execute( BLBase selectedObject ) => new AdminAccessRoleActionLogic( selectedObject.Server ).Call();
    }
}
