namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
    /// <summary>
    /// Manual approve of a locked payment: the server commits its transaction.
    /// </summary>
    internal class ManualApproveAction : Transactions.CommitTransactionAction
    {
        public override string GetCaption() => "Manual approve";

        protected override string Permission => "Manual approve (Server Explorer)";
    }
}
