/*
 * Lists three promotion usage cases, told apart by new or existing user and by deposit.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Cashier.Data.PromoUsage.Enums
{
	public enum PromoUsageType
	{
		NewUser,
		ExistingUserNoDeposit,
		ExistingUserAndDeposit,
	}
}
