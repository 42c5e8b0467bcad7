/*
 * Maps each promo code usage type enum value to the GUID that the server's transaction promo code
 * type constants give for it. The three entries are passed to the GUID enum converter base.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
	internal class PromoUsageTypeEnumConverter : GuidEnumConverter<PromoUsageType>
	{
		public PromoUsageTypeEnumConverter(BLTransactionPromoCodeType transactionPromoCodeType)
			: base(new Dictionary<PromoUsageType, BLBaseGUID>
			{
				{ PromoUsageType.NewUser, transactionPromoCodeType.NewUser },
				{ PromoUsageType.ExistingUserAndDeposit, transactionPromoCodeType.ExistingUserAndDeposit },
				{ PromoUsageType.ExistingUser, transactionPromoCodeType.ExistingUser }
			})
		{ }
	}
}
