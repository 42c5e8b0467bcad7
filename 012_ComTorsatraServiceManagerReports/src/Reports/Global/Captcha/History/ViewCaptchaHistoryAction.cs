/*
 * Base for single-selection actions that open the CAPTCHA history. It sets the permission checked
 * and the caption shown, both the same text, and leaves the rest to subclasses.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal abstract class ViewCaptchaHistoryAction : SingleSelectionAction
    {
        protected override string Permission
        {
            get { return "View CAPTCHA history"; }
        }

        public override string GetCaption()
        {
            return "View CAPTCHA history";
        }
    }
}
