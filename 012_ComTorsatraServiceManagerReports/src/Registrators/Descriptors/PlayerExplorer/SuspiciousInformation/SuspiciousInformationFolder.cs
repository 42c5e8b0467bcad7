/*
 * Builds the "Fraud control" folder from twelve descriptors in a fixed order. Each descriptor is
 * created once, when the folder is constructed. The class name and the folder title given to the
 * base differ.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    public class SuspiciousInformationFolder : ReportFolder
    {
        /// <summary>
        /// The entries are passed to ReportFolder in this array order, so the position of each new
        /// descriptor fixes where it sits among the others.
        /// </summary>
        public SuspiciousInformationFolder() : base("Fraud control", new ITreeConfigReportItem[]
        {
            new PlayerAnalizerDescriptor(),
            new AffiliateAnalizerRecordDescriptor(),
            new PlayerIpHistoryDescriptor(),
            new PlayerDevicesListDescriptor(),
            new PlayerIovationDevicesListDescriptor(),
            new AuditLogDescriptor(),
            new BlackListAnalizerDescriptor(),
            new BPAnalizerDescriptor(),
            new DepositAnalizerDescriptor(),
            new PlayerIPsDescriptor(),
            new PlayerCaptchaHistoryDescriptor(),
            new PlayerBanListDescriptor()
        }) { }
    }
}
