/*
 * Describes the player's periodic counters report. Rows are loaded through GET_PERIODIC_COUNTERS
 * as PeriodicCounter objects and filtered with PeriodicCountersFilter. Access is gated by a
 * permission name of its own. No action tree or default action is overridden, so those come from
 * ReportDescriptor.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Counters;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Additional
{
    public class CountersDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return "Counters"; }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PERIODIC_COUNTERS; }
        }
        public override Type TargetObjectType
        {
            get { return typeof(PeriodicCounter); }
        }
        /// <summary>
        /// Most descriptors in this explorer filter by IGUIDArray and hide the filter. This one
        /// uses a dedicated filter type and leaves VisibleFilter at the base value.
        /// </summary>
        public override Type FilterReportType
        {
            get { return typeof(PeriodicCountersFilter); }
        }
        /// <summary>
        /// A new PermissionsInfo is built on every read. It uses the single-string constructor
        /// rather than the string array that most sibling descriptors pass.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Counters (Player Explorer)");
            }
        }
    }
}
