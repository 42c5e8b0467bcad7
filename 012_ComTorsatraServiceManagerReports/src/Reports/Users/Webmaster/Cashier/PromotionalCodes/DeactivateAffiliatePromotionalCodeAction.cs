/*
 * Reuses the generic deactivation action and only supplies an Affiliate Explorer permission
 * string.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.PromotionalCodes
{
    internal class DeactivateAffiliatePromotionalCodeAction : DeactivatePromotionalCodeAction
    {
        protected override string Permission => "Deactivate affiliate promotional code (Affiliate Explorer)";
    }
}
