/*
 * Lists the promo usage kinds. The attribute's named between argument ties each member to a member
 * of the transport enum of the same type name, aliased here as TransportType.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    using TransportType = Com.Torsatra.ServiceManager.TransportLayer.Systems.Cashier.Data.PromoUsage.Enums.PromoUsageType;

    /// <summary>
    /// The members' own values are implicit, 0 to 2, and unrelated to the transport numbers. The
    /// pairing with transport members is held only in the attributes.
    /// </summary>
    enum PromoUsageType
    {
        [EnumDescription("PromoUsageType_NewUser", between: TransportType.NewUser)]
        NewUser,
        [EnumDescription("PromoUsageType_ExistingUserAndDeposit", between: TransportType.ExistingUserAndDeposit)]
        ExistingUserAndDeposit,
        /// <summary>
        /// This entry maps to the transport's ExistingUserNoDeposit member.
        /// </summary>
        [EnumDescription("PromoUsageType_ExistingUser", between: TransportType.ExistingUserNoDeposit)]
        ExistingUser,
    }
}
