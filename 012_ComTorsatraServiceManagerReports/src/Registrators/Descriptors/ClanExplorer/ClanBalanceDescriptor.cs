/*
 * Describes the clan balance report for the clan explorer. It fixes the method used to load data,
 * the row and filter types, the title and the permission name, each as a constant returned from a
 * property getter. It overrides no action list or child reports, and it is listed in
 * ClanExplorerDescriptor.ReportTree next to ClansGamesBalanceDescriptor.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    class ClanBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Clan balance"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_ACC_CLANS_BALANCE; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(AccClansBalanceReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(AccClansBalanceReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // A new PermissionsInfo is built on every read, so each caller gets its own object.
            get { return new PermissionsInfo("Clan balance (Clan Explorer)"); }
        }
    }
}
