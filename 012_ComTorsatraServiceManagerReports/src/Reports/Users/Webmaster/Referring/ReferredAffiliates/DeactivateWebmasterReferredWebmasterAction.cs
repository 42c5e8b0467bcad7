/*
 * Deactivates a referrer-referral webmaster link by passing false to the shared base action, under
 * a separate permission from activation.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates
{
    internal class DeactivateWebmasterReferredWebmasterAction : WebmasterReferredWebmasterActivityAction
    {
        #region Constructor

        public DeactivateWebmasterReferredWebmasterAction() : base(false) { }

        #endregion

        protected override string Permission
        {
            get { return "Deactivate affiliate-affiliate link (Affiliate Explorer)"; }
        }
    }
}
