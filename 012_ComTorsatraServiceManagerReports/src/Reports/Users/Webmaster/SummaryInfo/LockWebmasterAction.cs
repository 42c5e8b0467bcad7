/*
 * A multi-selection lock action that passes true to WebmasterStatusAction, so it acts only on
 * selected affiliates whose status is Active.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    class LockWebmasterAction : WebmasterStatusAction
    {
        public LockWebmasterAction() : base(true)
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
