/*
 * Activates a referrer-referral webmaster link by passing true to the shared base action; it is
 * gated by its own permission string.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates
{
    class ActivateWebmasterReferredWebmasterAction : WebmasterReferredWebmasterActivityAction
    {
        public ActivateWebmasterReferredWebmasterAction() : base(true) { }

        protected override string Permission
        {
            get { return "Activate affiliate-affiliate link (Affiliate Explorer)"; }
        }
    }
}
