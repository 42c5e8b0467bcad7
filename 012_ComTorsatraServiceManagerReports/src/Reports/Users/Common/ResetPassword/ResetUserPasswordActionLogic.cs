/*
 * Opens and drives the reset-password form for one user. A factory picks the user type, and the
 * non-admin factories also take the email template id and reset method from session options. Call
 * loads the permission, feature flag, password mask and user-type label into the bean, then shows
 * the form. The form calls back through the bean's Save and EditTemplate delegates. The async
 * result reaches the GUI through UpdateGUIAfterSaving.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword
{
    internal class ResetUserPasswordActionLogic
    {
        private readonly IServer server;
        private readonly BLBaseGUID userId;
        // service method to be called depending on user type
        private readonly MethodId methodId;
        private readonly ResetUserPasswordBean bean;
        private readonly UserType userType;
        private readonly BLBaseGUID templateId;
        /// <summary>
        /// Set in Call and read in EditTemplate, so it holds whatever the permission was at the
        /// last Call.
        /// </summary>
        private bool editTemplateEnabled;

        public static ResetUserPasswordActionLogic ForAdmin(BLBaseGUID id, string login, string fullName, IServer server)
        {
            // Admins get no template and no method id; Save checks IsAdmin and uses the admin
            // reset method instead.
            return new ResetUserPasswordActionLogic(UserType.Admin, id, login, fullName, null, null, server);
        }

        public static ResetUserPasswordActionLogic ForPlayer(BLBaseGUID id, string login, string fullName, IServer server)
        {
            // get playerTemplate from context
            var sessionContext = new SessionContext(server);
            BLOptions options = sessionContext.SessionData.Options;
            return new ResetUserPasswordActionLogic(UserType.Player, id, login, fullName, options.ResetPlayerPasswordTemplateId, MethodIdCM.RESET_PLAYER_PASSWORD, server);
        }

        public static ResetUserPasswordActionLogic ForWebmaster(BLBaseGUID id, string login, string fullName, IServer server)
        {
            // get templateId from context
            var sessionContext = new SessionContext(server);
            BLOptions options = sessionContext.SessionData.Options;
            return new ResetUserPasswordActionLogic(UserType.Webmaster, id, login, fullName, options.ResetWebmasterPasswordTemplateId, MethodIdCM.RESET_WEBMASTER_PASSWORD, server);
        }

        public static ResetUserPasswordActionLogic ForAgent(BLBaseGUID id, string login, string fullName, IServer server)
        {
            // get templateId from context
            var sessionContext = new SessionContext(server);
            BLOptions options = sessionContext.SessionData.Options;
            return new ResetUserPasswordActionLogic(UserType.Agent, id, login, fullName, options.ResetAgentPasswordTemplateId, MethodIdCM.RESET_AGENT_PASSWORD, server);
        }

        private ResetUserPasswordActionLogic(UserType userType, BLBaseGUID userId, string login, string fullName,
                BLBaseGUID templateId, MethodId methodId, IServer server)
        {
            this.userType = userType;
            this.userId = userId;
            this.templateId = templateId;
            this.methodId = methodId;
            this.server = server;

            // The bean is the only link to the form. Save and EditTemplate are wired to this
            // instance's private methods, so the form triggers the service calls through them.
            bean = new ResetUserPasswordBean
            {
                Login = login,
                FullName = fullName,
                IsAdmin = userType == UserType.Admin,
                Save = Save,
                EditTemplate = EditTemplate
            };
        }

        public void Call()
        {
            // The permission check runs on every Call, before the form exists. EditTemplate passes
            // its inverse to the template logic.
            editTemplateEnabled = PermissionsUtils.Check("Edit email template", server);

            var sessionContext = new SessionContext(server);

            // deal with email notification
            bean.EmailNotificationEnabled = sessionContext.Features.Contains(FeatureKeys.EMAIL_NOTIFICATION);

            // setup password mask
            var constants = sessionContext.Constants;
            bean.PasswordMask = constants.ExpValCheck.UserPassword.RegExpMask;

            // get text of user type
            var dicts = sessionContext.Dictionaries;
            var converter = new UserTypeEnumConverter(constants.UserTypes);
            var userTypesDic = converter.ConvertDictionary(dicts.GetDictionary("DYID_USER_TYPE"));
            // A user type missing from the server dictionary stops Call with an exception, and the
            // form is never shown.
            if (userTypesDic.ContainsKey(userType))
                bean.UserTypeText = userTypesDic[userType].ToLower();
            else
                throw new TorsatraException($"Server dictionary {"DYID_USER_TYPE"} doesn't contain userType: {userType} ");

            // show form
            var form = new ResetUserPasswordForm(bean);
            form.Show();
        }

        private void EditTemplate()
        {
            // Uses the template id chosen by the factory; for admins it is null.
            var logic = new EmailTemplateActionLogic(templateId, !editTemplateEnabled, server);
            logic.Call();
        }

        private void Save()
        {
            // The admin call sends only the id and password; other types also send an email flag.
            if (bean.IsAdmin)
                SimplifiedServiceCall.AsyncCall(MethodIdCM.RESET_ADMIN_PASSWORD, server, new object[] { userId, bean.Password }, ResetPasswordCompleted);
            else
                SimplifiedServiceCall.AsyncCall(methodId, server, new object[] { userId, bean.Password, (bean.EmailNotificationEnabled && bean.SendEmail) }, ResetPasswordCompleted);
        }

        private void ResetPasswordCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // The null-conditional skips the update when no handler is attached; IsLoaded is
            // passed through as the outcome.
            bean.UpdateGUIAfterSaving?.Invoke(eventArgs.IsLoaded);
        }
    }
}
