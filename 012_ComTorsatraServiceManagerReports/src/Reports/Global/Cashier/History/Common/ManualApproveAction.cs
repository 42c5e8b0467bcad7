namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	/// <summary>
	/// Manual approve of a locked payment: the server commits its transaction, under the commit permission.
	/// </summary>
	internal class ManualApproveAction : Transactions.CommitTransactionAction
	{
		public override string GetCaption() => "Manual approve";
	}
}
