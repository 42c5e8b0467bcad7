/*
 * Asks for confirmation and then deletes the selected administrator access role through an
 * asynchronous server call that passes the role's Guid. The question names the administrators who
 * still hold the role.
 */
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles
{
    internal class DeleteRoleAction : SingleSelectionAction
    {
        public override string GetCaption() => "Delete role";

        protected override string Permission => "Delete administrator role";

        protected override void Execute( BLBase selectedObject )
        {
            var role = (BLAdminAccessRole)selectedObject;

            var question = Resources.Q_DELETE_ROLE;
            // For example, logins "a" and "b" append "This role is already assigned to: a, b" on a
            // new line.
            if ( role.Administrators != null && role.Administrators.Any() )
            {
                var admins = string.Join( ", ", role.Administrators );
                question += $"\nThis role is already assigned to: {admins}";
            }
            // Only a No answer cancels; any other result goes on to the delete call.
            if ( MessageHelper.ShowQuestionMessage( question ) == DialogResult.No )
            {
                return;
            }

            SimplifiedServiceCall.AsyncCall( MethodIdCM.DELETE_ADMIN_ACCESS_ROLE, selectedObject.Server, role.Guid );
        }
    }
}
