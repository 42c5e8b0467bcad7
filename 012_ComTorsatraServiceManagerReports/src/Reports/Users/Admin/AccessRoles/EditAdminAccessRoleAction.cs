/*
 * Report action captioned "Edit role" and gated by the "Edit administrator role" permission; it
 * opens the role editor logic for the selected role's Guid on its server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles
{
    internal class EditAdminAccessRoleAction : SingleSelectionAction
    {
        public override string GetCaption() => "Edit role";

        protected override string Permission => "Edit administrator role";

        protected override void Execute( BLBase selectedObject ) =>
            new AdminAccessRoleActionLogic( ( (BLAdminAccessRole)selectedObject ).Guid, selectedObject.Server ).Call();
    }
}
