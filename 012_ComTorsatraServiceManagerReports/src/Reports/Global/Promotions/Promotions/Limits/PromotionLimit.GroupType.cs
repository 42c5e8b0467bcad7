/*
 * Lists the kinds of promotion limit, each with a resource key. Values are implicit, from
 * MinDepositAmount 0 to AllowOnlySpecifiedUsers 11.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
    /// <summary>
    /// Inserting a member shifts every later number; a member added before PlayerSex would move it
    /// from 6 to 7. Names and keys do not always match: AllowedPaymentSystems uses the payment
    /// deposit method key, and AllowOnlyUsersReferredBy uses the referred users key.
    /// </summary>
    internal enum PromotionLimitType
    {
        [EnumDescription("Promotion Limit_Min Deposit")]
        MinDepositAmount,

        [EnumDescription("Promotion Limit_Max Deposit")]
        MaxDepositAmount,

        [EnumDescription("Promotion Limit_Deposit Currency")]
        DepositCurrency,

        [EnumDescription("Promotion Limit_Max Number of Usages per Player")]
        MaxNumberOfUsagesPerPlayer,

        [EnumDescription("Promotion Limit_Payment Deposit Method")]
        AllowedPaymentSystems,

        [EnumDescription("Promotion Limit_Allowed Faces")]
        AllowedFaces,

        [EnumDescription("Promotion Limit_Player Sex")]
        PlayerSex,

        [EnumDescription("Promotion Limit_Player Trusted Status")]
        PlayerTrusted,

        [EnumDescription("Promotion Limit_Player Minimum CP Level")]
        PlayerCPLevel,

        [EnumDescription("Promotion Limit_Player Permission Group")]
        PlayerPermissionGroup,

        [EnumDescription("Promotion Limit_Referred Users")]
        AllowOnlyUsersReferredBy,

        [EnumDescription("Promotion Limit_Specific Players")]
        AllowOnlySpecifiedUsers,
    }
}
