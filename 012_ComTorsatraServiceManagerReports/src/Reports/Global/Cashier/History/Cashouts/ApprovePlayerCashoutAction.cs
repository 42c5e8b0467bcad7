/*
 * Supplies the Player Explorer permission names for cashout approval. One name gates approving the
 * cashout, and the other gates viewing payment means.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
	internal class ApprovePlayerCashoutAction : CashoutApproveAction
	{
		protected override string ViewPaymentMeansPermission => "View payment means (Player Explorer)";

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo(new[] { "Approve player cashout (Player Explorer)" });
		}
	}
}
