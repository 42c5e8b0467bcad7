namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	/// <summary>
	/// Same manual approve as ManualApproveAction, but gated by the Player Explorer permission.
	/// </summary>
	internal class ManualApproveForPlayerAction : ManualApproveAction
	{
		protected override string Permission => "Commit transaction (Player Explorer)";
	}
}
