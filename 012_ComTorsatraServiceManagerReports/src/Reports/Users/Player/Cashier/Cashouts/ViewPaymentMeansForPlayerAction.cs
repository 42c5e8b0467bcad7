/*
 * Reuses the generic payment-means action unchanged, except that it reports a permission pair
 * naming the Player Explorer edit and view permissions.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts
{
	internal class ViewPaymentMeansForPlayerAction : ViewPaymentMeansAction	
	{
		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Edit payment means (Player Explorer)", "View payment means (Player Explorer)");
		}
	}
}
