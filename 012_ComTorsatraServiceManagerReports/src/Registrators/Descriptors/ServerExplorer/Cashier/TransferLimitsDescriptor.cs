/*
 * Describes the report of common P2P transfer limits. GET_COMMON_TRANSFER_LIMITS loads
 * BLTransferLimits rows behind a hidden, empty filter, and one edit action serves as both the menu
 * and the default.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
  public class TransferLimitsDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "P2P transfers limits";

    /// <summary>
    /// Turned on here, while the agent transfer descriptors in this folder keep the base value.
    /// </summary>
    public override bool FullReloadByChangedObjects => true;

    public override MethodId LoadingMethodId => MethodIdCM.GET_COMMON_TRANSFER_LIMITS;

    /// <summary>
    /// Hidden, and paired with BLEmptyFilter below. The same pairing recurs in the wallet,
    /// free-game and default machine settings descriptors.
    /// </summary>
    public override bool VisibleFilter => false;

    public override Type TargetObjectType => typeof(BLTransferLimits);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    /// <summary>
    /// Uses the single-string PermissionsInfo constructor, where the transaction descriptors pass
    /// an array holding one key.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new PermissionsInfo("P2P transfers limits (Server Explorer)");

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
      {
        new EditCommonTransfersLimitAction()
      };

    public override Type DefaultActionType => typeof(EditCommonTransfersLimitAction);
  }
}
