/*
 * Sets how BLActiveQuery columns appear: Duration uses an elapsed-time descriptor, and the
 * Canceled flag shows as a status word instead of true or false.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.PropertyDescriptors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ActiveTasks
{
    class ActiveQueryReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLActiveQuery>
    {
        public override void Configure()
        {
            SetPropertyDescriptor(activeQuery => activeQuery.Duration, new ElapsedTimePropertyDescriptor());
            WithProperty(activeQuery => activeQuery.Canceled).HasValueFormatter(FormatCanceled);
        }

        /// <summary>
        /// True maps to "Cancelling" and false to "Active", matching the Status label on Canceled.
        /// </summary>
        private static string FormatCanceled(bool canceled)
        {
            return canceled ? "Cancelling" : "Active";
        }
    }
}
