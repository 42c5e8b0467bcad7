/*
 * Runs the same chargeback flow as its base class and only replaces the permission string with the
 * Player Explorer one.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits
{
	internal class MarkAsFraudPlayerPaymentAction : MarkAsFraudPaymentAction
	{
		protected override string Permission
		{
			get
			{
				return "Make chargeback (Player Explorer)";
			}
		}
	}
}
