/*
 * Limits the CAPTCHA action to tables by requiring the table CAPTCHA permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{
    internal abstract class AskCaptchaTableAction : AskCaptchaAction
    {
        protected override string Permission => "Ask CAPTCHA on table";
    }
}
