/*
 * Statuses of a promo code alias, each with a resource key. Implicit values run Active 0, Deleted
 * 1, Reserved 2, ReservedDeleted 3 and Used 4, so inserting a member renumbers the ones after it.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Aliases
{
    enum PromoCodeAliasStatus
    {
        [EnumDescription("PromoCodeAliasStatus_Active")]
        Active,
        [EnumDescription("PromoCodeAliasStatus_Deleted")]
        Deleted,
        [EnumDescription("PromoCodeAliasStatus_Reserved")]
        Reserved,
        [EnumDescription("PromoCodeAliasStatus_ReservedDeleted")]
        ReservedDeleted,
        [EnumDescription("PromoCodeAliasStatus_Used")]
        Used,
    }
}
