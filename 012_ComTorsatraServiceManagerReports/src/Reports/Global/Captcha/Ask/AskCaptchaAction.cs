/*
 * Base for single-selection actions that ask a player for a CAPTCHA, and it fixes the menu
 * caption.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{

    internal abstract class AskCaptchaAction : SingleSelectionAction
    {
        public override string GetCaption() => "Ask CAPTCHA";
    }
}
