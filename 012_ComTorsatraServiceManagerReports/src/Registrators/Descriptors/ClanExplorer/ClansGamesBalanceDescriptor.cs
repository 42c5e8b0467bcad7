/*
 * Describes the clan games balance report, which loads ClansGamesBalanceReport rows through
 * GET_CLANS_GAMES_BALANCE. It sits next to ClanBalanceDescriptor in
 * ClanExplorerDescriptor.ReportTree and overrides no actions or child reports, so those come from
 * ReportDescriptor.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    class ClansGamesBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Clan games balance"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_CLANS_GAMES_BALANCE; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(ClansGamesBalanceReport); }
        }

        /// <summary>
        /// The filter type comes from the shared Common.Filters namespace, not the clan accounting
        /// namespace that supplies ClanBalanceDescriptor's filter.
        /// </summary>
        public override Type FilterReportType
        {
            get { return typeof(ClubGameWalletAccountingReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Clan games balance (Clan Explorer)"); }
        }
    }
}
