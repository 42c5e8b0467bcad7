/*
 * Describes the casino games balance report. GET_GAMES_ACCOUNTING loads BLGamesAccountingRecord
 * rows, which are narrowed by CasinoGamesBalanceReportFilter.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Accounting.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsBalance;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Accounting
{
    public class GamesAccountingDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <summary>
        /// The Title speaks of a casino games balance while the class and method id speak of games
        /// accounting, so search by either name when tracing this report.
        /// </summary>
        public override string Title => "Casino games balance";

        public override MethodId LoadingMethodId => MethodIdCM.GET_GAMES_ACCOUNTING;

        public override Type TargetObjectType => typeof(BLGamesAccountingRecord);

        public override Type FilterReportType => typeof(CasinoGamesBalanceReportFilter);

        /// <summary>
        /// Unlike the other accounting descriptors, it passes its single permission name inside a
        /// one-element string array instead of as a plain string argument.
        /// </summary>
        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo(new string[] { "Casino games balance (Server Explorer)" });
    }
}
