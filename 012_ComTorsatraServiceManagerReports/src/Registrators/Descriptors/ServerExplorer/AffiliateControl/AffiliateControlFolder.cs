/*
 * Groups the five affiliate descriptors into a ReportFolder titled "Affiliate control".
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AffiliateControl
{
    public class AffiliateControlFolder : ReportFolder
    {
        /// <summary>
        /// The affiliates list comes first and the registration settings come last. A descriptor
        /// belongs to this folder by appearing in this array.
        /// </summary>
        public AffiliateControlFolder() : base("Affiliate control", new ITreeConfigReportItem[]
            {
                new WebmasterSummaryInfoDescriptor(),
                new DefaultPercentsDescriptor(),
                new WebmasterStatisticsDescriptor(),
                new AffiliateAccessRulesDescriptor(),
                new WebmasterRegistrationSettingsDescriptor()
            }) { }
    }
}
