/*
 * Immutable pairing of a promo code alias name with its status, both fixed when the object is
 * built.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Aliases
{
	internal class PromoCodeAlias
	{
		public PromoCodeAlias(string name, PromoCodeAliasStatus status)
		{
			Name = name;
			Status = status;
		}

		public string Name { get; }
		public PromoCodeAliasStatus Status { get; }
	}
}
