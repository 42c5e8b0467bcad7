/*
 * Reuses the generic promotional code activation action and only supplies an Affiliate Explorer
 * permission string.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.PromotionalCodes
{
    internal class ActivateAffiliatePromotionalCodeAction : ActivatePromotionalCodeAction
    {
        protected override string Permission => "Activate affiliate promotional code (Affiliate Explorer)";
    }
}
