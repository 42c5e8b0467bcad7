/*
 * Describes the administrator access roles report. GET_ADMIN_ACCESS_ROLES_LIST loads
 * BLAdminAccessRole rows filtered by BLAdminAccessRolesFilter, and edit, create and delete actions
 * are offered on them.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AdministratorControl
{
    public class AdminAccessRoleDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Administrator access roles";

        public override MethodId LoadingMethodId => MethodIdCM.GET_ADMIN_ACCESS_ROLES_LIST;

        public override Type TargetObjectType => typeof(Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles.BLAdminAccessRole);

        public override Type FilterReportType => typeof(BLAdminAccessRolesFilter);

        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Administrator roles")
        {
        };

        /// <summary>
        /// The order is edit and create, then a separator, then DeleteRoleAction on its own. This
        /// sets delete apart from the other two. The array and its actions are rebuilt on each
        /// read.
        /// </summary>
        public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
           {
                    new EditAdminAccessRoleAction(),
                    new CreateAdminAccessRoleAction(),
                    new ActionSeparator(),
                    new DeleteRoleAction(),
           };

        /// <summary>
        /// Matches the first ActionTree entry, so the default action is also offered in the list.
        /// </summary>
        public override Type DefaultActionType => typeof(EditAdminAccessRoleAction);
    }
}
