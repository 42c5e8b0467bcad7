namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	/// <summary>
	/// Manual decline of locked payments: the server rolls their transactions back, under the rollback permission.
	/// </summary>
	internal class ManualDeclineAction : Transactions.RollbackTransactionAction
	{
		public override string GetCaption() => "Manual decline";
	}
}
