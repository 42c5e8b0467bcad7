/*
 * The single-selection unlock action passes false to WebmasterStatusAffiliateAction, so it is
 * enabled only when the selected affiliate is Locked, and it unlocks that one.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    class UnlockWebmasterAffiliateAction : WebmasterStatusAffiliateAction
    {
        public UnlockWebmasterAffiliateAction() : base(false)
        {
        }

        protected override string Permission
        {
            get { return "Unlock affiliate"; }
        }

        public override string GetCaption()
        {
            return "Unlock";
        }
    }
}
