/*
 * Describes the per-player view of transaction fees from players.
 * BLTransactionFeeFromPlayersForPlayer rows are loaded with GET_TRANSACTION_FEES under a
 * BLTransactionFeeFromPlayersFilter. The filter and action types are imported from the global
 * cashier settings namespace rather than defined for the player view.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Additional
{
    public class TransactionFeeFromPlayersForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Transaction fees from players";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_TRANSACTION_FEES;

        public override Type TargetObjectType => typeof(BLTransactionFeeFromPlayersForPlayer);

        public override Type FilterReportType => typeof(BLTransactionFeeFromPlayersFilter);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Transaction fees from players (Player Explorer)");

        /// <summary>
        /// EditPlayerFeesAction is the only entry, and DefaultActionType below names the same type,
        /// so the two must be changed together.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new EditPlayerFeesAction()
            };

        public override Type DefaultActionType => typeof(EditPlayerFeesAction);
        #endregion
    }
}
