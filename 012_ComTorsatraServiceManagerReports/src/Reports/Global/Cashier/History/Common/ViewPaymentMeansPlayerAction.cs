namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	internal class ViewPaymentMeansPlayerAction : ViewPaymentMeansAction
	{
		/// <summary>
		/// Reports the Player Explorer view and edit permissions. Everything else but the edit check
		/// is inherited from ViewPaymentMeansAction.
		/// </summary>
		public override Com.Torsatra.ServiceManager.ReportsBase.Permissions.PermissionsInfo GetPermissions()
		{
			return new Com.Torsatra.ServiceManager.ReportsBase.Permissions.PermissionsInfo(new string[2]
			{
				"View payment means (Player Explorer)",
				"Edit payment means (Player Explorer)"
			});
		}

		protected override string EditPaymentMeansPermission => "Edit payment means (Player Explorer)";
	}
}
