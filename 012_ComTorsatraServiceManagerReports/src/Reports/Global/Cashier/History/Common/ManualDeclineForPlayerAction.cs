namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	/// <summary>
	/// Same manual decline as ManualDeclineAction, but gated by the Player Explorer permission.
	/// </summary>
	internal class ManualDeclineForPlayerAction : ManualDeclineAction
	{
		protected override string Permission => "Rollback transaction (Player Explorer)";
	}
}
