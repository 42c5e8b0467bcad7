/*
 * Saves edited affiliate email settings by calling the mail-settings save method with values taken
 * from the opened BLWebmasterMailSettings. The base action supplies the surrounding save flow.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.EmailSettings
{
    class EditAffiliateEmailSettingsAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption()
        {
            return "Edit email settings";
        }

        protected override string Permission
        {
            get { return "Edit affiliate email settings (Affiliate Explorer)"; }
        }

        protected override MethodId SaveMethodId
        {
            get { return MethodIdCM.SET_W_MASTER_MAIL_SETTINGS; }
        }

        protected override object[] GetSaveParameters( BLBase obj )
        {
            BLWebmasterMailSettings mailSettings = (BLWebmasterMailSettings)obj;
            // The parameter order is mass flag, system flag, then a GUID array holding the single
            // webmaster, and the server method receives them in that order. The cast throws if any
            // other object type is passed in.
            return new object[] { mailSettings.MassSending, mailSettings.SystemSending, TLConverter.PrepareGUIDArray(mailSettings.Webmaster.Guid) };
        }
    }
}
