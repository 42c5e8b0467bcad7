/*
 * Describes the administrators list. GET_ADMINS_LIST loads BLAdmin rows under BLAdminsFilter. Its
 * actions fall into two groups: edit and password reset, then lock and activate.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AdministratorControl
{
    public class AdminDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Administrators list";

        public override MethodId LoadingMethodId => MethodIdCM.GET_ADMINS_LIST;
        public override Type TargetObjectType => typeof(BLAdmin);
        public override Type FilterReportType => typeof(BLAdminsFilter);

        /// <summary>
        /// Passes two permission names instead of one: the list name and a self-view name. How the
        /// two are combined is up to PermissionsInfo.
        /// </summary>
        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Administrators list", "Administrator data self view")
        {
        };

        /// <summary>
        /// The separator splits per-admin editing from the lock and activate pair. Each read builds
        /// new action instances.
        /// </summary>
        public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditAdminAction(),
            new ResetAdminPasswordAction(),
            new ActionSeparator(),
            new LockAdministratorsAction(),
            new ActivateAdministratorsAction()
        };

        /// <summary>
        /// EditAdminAction is both the default and the first tree entry.
        /// </summary>
        public override Type DefaultActionType => typeof(EditAdminAction);
    }
}
