/*
 * Describes the Server Explorer report of transaction fees taken from players.
 * GET_TRANSACTION_FEES fills BLTransactionFeeFromPlayers rows, filtered by
 * BLTransactionFeeFromPlayersFilter, under a single permission key passed as a one-element array.
 */
using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
  public class TransactionFeeFromPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Transaction fees from players";

    public override MethodId LoadingMethodId => MethodIdCM.GET_TRANSACTION_FEES;

    public override Type TargetObjectType => typeof(BLTransactionFeeFromPlayers);

    public override Type FilterReportType => typeof(BLTransactionFeeFromPlayersFilter);

    public override PermissionsInfo PermissionsInfo => new PermissionsInfo(new[] { "Transaction fees from players (Server Explorer)" });

    /// <summary>
    /// EditFeesAction is both the sole entry here and the DefaultActionType below. The list and the
    /// default have to name the same type when either changes.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
      {
        new EditFeesAction()
      };

    public override Type DefaultActionType => typeof(EditFeesAction);
  }
}
