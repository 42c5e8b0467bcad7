/*
 * Describes the per-player P2P transfer limits report. BLTransferLimitsForPlayer rows are loaded
 * with GET_USER_TRANSFER_LIMITS, the filter is hidden, and a change to objects triggers a full
 * reload. Edit and reset-to-default actions are offered, and the edit action is the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Additional
{
    public class TransferLimitsForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "P2P transfers limits";

        public override bool FullReloadByChangedObjects => true;

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_USER_TRANSFER_LIMITS;

        public override bool VisibleFilter => false;

        public override Type TargetObjectType => typeof(BLTransferLimitsForPlayer);

        /// <summary>
        /// The filter type is IGUIDArray from ReportsBase, not a dedicated filter class like the
        /// ones its siblings use.
        /// </summary>
        public override Type FilterReportType => typeof(IGUIDArray);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("P2P transfers limits (Player Explorer)");

        /// <summary>
        /// The edit action comes first and is also named by DefaultActionType, so changing its type
        /// means updating both places.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new EditPlayersTransfersLimitAction(),
                new SetUserTransferLimitsToDefaultAction()
            };

        public override Type DefaultActionType => typeof(EditPlayersTransfersLimitAction);
        #endregion
    }
}
