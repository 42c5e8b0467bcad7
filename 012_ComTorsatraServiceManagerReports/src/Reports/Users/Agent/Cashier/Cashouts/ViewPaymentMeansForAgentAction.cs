/*
 * Reuses the payment-means view action, changing only the permission names it asks for, to the
 * Agent Explorer ones.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
	/// <summary>
	/// View agent payment means report action
	/// </summary>
	internal class ViewPaymentMeansForAgentAction : ViewPaymentMeansAction
	{
		public override PermissionsInfo GetPermissions()
		{
			// Lists both the view and the edit permission names for the Agent Explorer.
			return new PermissionsInfo(new[]
			{
				"View payment means (Agent Explorer)",
				"Edit payment means (Agent Explorer)",
			});
		}
	}
}
