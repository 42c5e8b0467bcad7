/*
 * Describes the clans games balance report, binding GET_ACC_CLANS_GAMES_BALANCE to
 * AccClansGamesBalanceReport rows with ClansGamesBalanceReportFilter as its filter.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Accounting
{
    /// <summary>
    /// Internal like ClansBalanceDescriptor, so only this assembly can reach it.
    /// </summary>
    internal class ClansGamesBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Clans games balance";

        public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_CLANS_GAMES_BALANCE;

        public override Type TargetObjectType => typeof(AccClansGamesBalanceReport);

        public override Type FilterReportType => typeof(ClansGamesBalanceReportFilter);

        /// <summary>
        /// The permission name says "Clan games" while Title says "Clans games"; they are
        /// independent literals.
        /// </summary>
        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Clan games balance (Server Explorer)");
    }
}
