/*
 * Describes the affiliate links report of the fraud control folder. It gives the title, the
 * loading method GET_WEBMASTER_ANALIZER, the row and filter types, and a permission name.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AffiliateLinks;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    public class AffiliateAnalizerRecordDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Affiliate links"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_WEBMASTER_ANALIZER; } }
        public override Type TargetObjectType { get { return typeof(BLAffiliateAnalizerRecord); } }
        public override Type FilterReportType { get { return typeof(BLAffiliateAnalizerRecordFilter); } }

        /// <summary>
        /// The permission name is "Suspicious affiliate links (Player Explorer)", not the title.
        /// Changing Title leaves this string as it is, and a new PermissionsInfo is made on each
        /// read.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Suspicious affiliate links (Player Explorer)"); } }
    }
}
