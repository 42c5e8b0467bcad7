/*
 * Drives the failed-login settings dialog. The constructor fills a FailedLoginActionSettingsBean
 * that the form shares, and gives it the Save and EditTemplate callbacks. Call sets the feature
 * and permission flags, shows the form, and then starts an asynchronous load. When the load
 * finishes, OnSettingsLoad puts the editable settings into the bean. Save sends them back to the
 * server, and OnSave reloads the originating report and notifies the form through the bean.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.FailedLogin
{
    /// <summary>
    /// This class provides methods to edit failed login actions settings by calling special server methods..
    /// </summary>
    public class EditFailedLoginSettingsActionLogic
    {
        private readonly FailedLoginActionSettingsBean bean;
        private readonly BLSessionData sessionData;
        private readonly IServer server;
        private readonly IReportContext reportContext;
        private readonly BLBaseGUID settingsId;
        /// <summary>
        /// Set in Call before the form opens and read later by EditTemplate, so it reflects the
        /// permission at the time the dialog opened.
        /// </summary>
        private bool editTemplateEnabled;

        public EditFailedLoginSettingsActionLogic(IServer server, IReportContext reportContext, string face, BLBaseGUID settingsId)
        {
            this.server = server;
            this.reportContext = reportContext;
            this.settingsId = settingsId;
            sessionData = SessionDataCache.Instance[server];

            // The bean is the only channel between this logic and the form, which calls back into
            // Save and EditTemplate through the delegates assigned here.
            bean = new FailedLoginActionSettingsBean
            {
                Face = face,
                Options = sessionData.Options,
                WebDocPageUrl = new WebDocPageUrl(server.Url),
                EditTemplate = EditTemplate,
                Save = Save
            };
        }

        public void Call()
        {
            // Both flags are read before the form is constructed, so the form sees them from its
            // first display.
            bean.EmailNotificationFeatureEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server, null);
            editTemplateEnabled = PermissionsUtils.Check("Edit email template", server);
            var editSettingsWindow = new EditFailedLoginActionSettingsForm(bean);
            editSettingsWindow.Show();

            // The form is already visible when this call starts, so it starts out without data
            // until OnSettingsLoad fills the bean.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_FAILED_LOGIN_REGISTRATION_SETTINGS, server, new object[] { settingsId}, typeof(BLFailedLoginEditable), OnSettingsLoad);
        }

        private void OnSettingsLoad(object sender, AsyncCallEventArgs eventargs)
        {
            // On a failed load the bean is left unfilled and the form is never told, so
            // OnFailedLoginActionSettingsLoad fires only with true.
            if (!eventargs.IsLoaded)
            {
                return;
            }

            bean.FailedLoginActionTypes = sessionData.Constants.FailedLoginActionTypes;
            bean.FailedLoginEditable = eventargs.Objects.GetFirstElement<BLFailedLoginEditable>();

            bean.OnFailedLoginActionSettingsLoad?.Invoke(eventargs.IsLoaded);
        }

        private void Save()
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYER_FAILED_LOGIN_REGISTRATION_SETTINGS, server, new object[] { bean.FailedLoginEditable.CreateTransport() }, typeof(BLFailedLoginSettings), OnSave);
        }

        private void OnSave(object sender, AsyncCallEventArgs eventArgs)
        {
            // The report is reloaded only after a successful save, and only when the action was
            // started with a report context.
            if (eventArgs.IsLoaded && reportContext != null)
            {
                reportContext.ReloadReport();
            }

            // Unlike the load callback, the form is told about failed saves too, with false.
            bean.OnSave?.Invoke(eventArgs.IsLoaded);
        }

        private void EditTemplate(BLBaseGUID templateId)
        {
            // Missing "Edit email template" permission opens the template editor in read-only
            // mode, because the negated flag is passed.
            var emailTemplateActionLogic = new EmailTemplateActionLogic(templateId, !editTemplateEnabled, server);
            emailTemplateActionLogic.Call();
        }
    }
}
