/*
 * Describes the black list report for a player. It gives the title, loading method, row type
 * BLBlackListAnalizerRecord and filter type BLBlackListFilter, and a fixed permission name.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.BlackList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    public class BlackListAnalizerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Black list"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_BLACK_LIST_ANALIZER; } }
        public override Type TargetObjectType { get { return typeof(BLBlackListAnalizerRecord); } }
        /// <summary>
        /// The filter type name does not follow the Analizer naming of the row type and of the
        /// other analizer descriptors' filters, so search for it by this exact name when renaming.
        /// </summary>
        public override Type FilterReportType { get { return typeof(BLBlackListFilter); } }

        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Black list (Player Explorer)"); } }
    }
}
