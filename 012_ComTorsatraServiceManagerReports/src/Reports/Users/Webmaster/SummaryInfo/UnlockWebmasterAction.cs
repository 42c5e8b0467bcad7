/*
 * A multi-selection unlock action that passes false to WebmasterStatusAction, so it acts only on
 * selected affiliates whose status is Locked.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    class UnlockWebmasterAction : WebmasterStatusAction
    {
        public UnlockWebmasterAction() : base(false)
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
