/*
 * Reuses the generic open action, passing the view and edit permission strings for Affiliate
 * Explorer to the base constructor.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.PromotionalCodes
{
    internal class OpenAffiliatePromotionalCodeAction : OpenPromotionalCodeAction
    {
        public OpenAffiliatePromotionalCodeAction()
            : base("View affiliate promotional code (Affiliate Explorer)", "Edit affiliate promotional code (Affiliate Explorer)")
        {
        }
    }
}
