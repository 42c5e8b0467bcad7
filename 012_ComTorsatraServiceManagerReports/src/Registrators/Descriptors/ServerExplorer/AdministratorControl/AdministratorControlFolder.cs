/*
 * Groups the five Administrator control descriptors into one ReportFolder titled "Administrator
 * control".
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AdministratorControl
{
    public class AdministratorControlFolder : ReportFolder
    {
        /// <summary>
        /// The array order is the order the children are passed to the base constructor. A
        /// descriptor joins this folder by being added to this array.
        /// </summary>
        public AdministratorControlFolder() : base("Administrator control", new ITreeConfigReportItem[]
            {
                new AdminDescriptor(),
                new AdminAccessRoleDescriptor(),
                new AuditLogDescriptor(),
                new ActiveTasksDescriptor(),
                new TamperTokenDescriptor()
            }) { }
    }
}
