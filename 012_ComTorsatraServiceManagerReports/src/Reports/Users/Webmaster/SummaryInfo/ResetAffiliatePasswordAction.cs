/*
 * A single-selection action that resets one affiliate's password. It passes the row's Guid,
 * account, full name and server to ResetUserPasswordActionLogic.ForWebmaster, then calls the
 * result.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    class ResetAffiliatePasswordAction : SingleSelectionAction
    {
        protected override string Permission
        {
            get { return "Reset affiliate password"; }
        }

        public override string GetCaption()
        {
            return "Reset password";
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast assumes the row is a BLWebmasterSummaryInfo; any other BLBase throws
            // InvalidCastException here.
            BLWebmasterSummaryInfo info = (BLWebmasterSummaryInfo) selectedObject;
            ResetUserPasswordActionLogic.ForWebmaster(info.Guid, info.Webmaster.Account, info.FullName,
                info.Server).Call();
        }
    }
}
