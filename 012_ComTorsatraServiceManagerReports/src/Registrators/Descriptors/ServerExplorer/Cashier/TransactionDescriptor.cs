/*
 * Registers the Server Explorer report of transactions. It names the server method that loads the
 * rows, the row and filter types, the permission key and the actions offered on a row. Every
 * member is an expression-bodied override, so each read builds a new value. The action array in
 * particular is created afresh, with new action objects, on every access to ActionTree.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
  public class TransactionDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Transactions";

    public override MethodId LoadingMethodId => MethodIdCM.GET_TRANSACTIONS;

    public override Type TargetObjectType => typeof(BLTransaction);

    public override Type FilterReportType => typeof(BLTransactionsFilter);

    public override PermissionsInfo PermissionsInfo => new PermissionsInfo(new[] { "Transactions (Server Explorer)" });

    public override Type DefaultActionType => typeof(ViewPaymentMeansAction);

    /// <summary>
    /// Entries appear in this order. The three ActionSeparator items split the list into four
    /// groups: commit and rollback, fraud marking, restart, and the payment-means view. The last
    /// entry is the same type as DefaultActionType, so a rename must touch both lines.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
      {
        new CommitTransactionAction()
        , new RollbackTransactionAction()
        , new ActionSeparator()
        , new MarkAsFraudPaymentAction()
        , new ActionSeparator()
        , new RestartTransactionAction()
        , new ActionSeparator()
        , new ViewPaymentMeansAction()
      };
  }
}
