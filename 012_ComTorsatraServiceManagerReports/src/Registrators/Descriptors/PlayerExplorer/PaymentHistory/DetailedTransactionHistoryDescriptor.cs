/*
 * Describes a player's detailed transaction history: BLPlayerDetailedTransactionHistory rows
 * loaded with GET_PLAYER_DETAILED_TRANSACTION_HISTORY under a
 * BLPlayerDetailedTransactionHistoryFilter. It overrides only the title, loading, type and
 * permission members, leaving actions and child reports to the base class.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.DetailedTransactionHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PaymentHistory
{
    public class DetailedTransactionHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Detailed transaction history";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_PLAYER_DETAILED_TRANSACTION_HISTORY;

        public override Type TargetObjectType => typeof(BLPlayerDetailedTransactionHistory);

        public override Type FilterReportType => typeof(BLPlayerDetailedTransactionHistoryFilter);

        /// <summary>
        /// The permission string carries the same "(Player Explorer)" suffix as every descriptor in
        /// these folders.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Player detailed transaction history (Player Explorer)");

        #endregion
    }
}
