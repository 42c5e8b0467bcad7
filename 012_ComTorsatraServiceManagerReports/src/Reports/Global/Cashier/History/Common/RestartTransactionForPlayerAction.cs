namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	/// <summary>
	/// Same restart as RestartTransactionAction, but gated by the Player Explorer permission.
	/// </summary>
	internal class RestartTransactionForPlayerAction : Transactions.RestartTransactionAction
	{
		protected override string Permission => "Restart transaction (Player Explorer)";
	}
}
