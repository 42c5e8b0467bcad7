/*
 * The single-selection lock action passes true to WebmasterStatusAffiliateAction, so it is enabled
 * only when the selected affiliate is Active, and it locks just that one.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    class LockWebmasterAffiliateAction : WebmasterStatusAffiliateAction
    {
        public LockWebmasterAffiliateAction() : base(true)
        {
        }

        protected override string Permission
        {
            get { return "Lock affiliate"; }
        }

        public override string GetCaption()
        {
            return "Lock";
        }
    }
}
