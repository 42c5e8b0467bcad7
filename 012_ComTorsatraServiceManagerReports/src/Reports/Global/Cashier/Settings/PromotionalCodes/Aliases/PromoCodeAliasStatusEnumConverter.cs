/*
 * Converts between the promo code alias status enum and the server's status GUIDs. It builds a
 * table with one entry per status and hands it to the shared GUID enum converter base.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Aliases
{
	internal class PromoCodeAliasStatusEnumConverter : GuidEnumConverter<PromoCodeAliasStatus>
	{
		public PromoCodeAliasStatusEnumConverter(PromoCodeAliasStatusIds statusIds)
			: base(CreateEnumTypes(statusIds))
		{ }

		/// <summary>
		/// Runs before the base constructor, so it must stay static. The GUIDs come from the
		/// injected ids object, not from constants, so each server supplies its own values.
		/// </summary>
		private static IReadOnlyDictionary<PromoCodeAliasStatus, BLBaseGUID> CreateEnumTypes(PromoCodeAliasStatusIds statusIds)
		{
			return new Dictionary<PromoCodeAliasStatus, BLBaseGUID>
			{
				{ PromoCodeAliasStatus.Active, statusIds.Active },
				{ PromoCodeAliasStatus.Deleted, statusIds.Deleted },
				{ PromoCodeAliasStatus.Reserved, statusIds.Reserved },
				{ PromoCodeAliasStatus.ReservedDeleted, statusIds.ReservedDeleted },
				{ PromoCodeAliasStatus.Used, statusIds.Used }
			};
		}
	}
}
