/*
 * Loads, shows and saves the registration settings for one user type (player, agent or webmaster)
 * on one server. Call fills a shared RegistrationSettingsBean with feature flags, constants,
 * dictionaries and session data. It then opens the window for that user type and starts an
 * asynchronous fetch. LoadCompleted stores the fetched settings in the bean, builds per-field
 * beans through Init and, when avatars are enabled, merges avatar packs. The window drives the
 * rest through delegates the constructor puts on the bean: Save writes edits back and sends them,
 * SavingCompleted reports the result, and EditTemplate opens an email template editor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Registration;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    class RegistrationSettingsActionLogic
    {
        /// <summary>
        /// State shared with the views: this class fills it, the window reads and edits it, and its
        /// Save and EditTemplate delegates call back into this class.
        /// </summary>
        private readonly RegistrationSettingsBean bean;
        private readonly BLBaseGUID userType;
        /// <summary>
        /// Used only for the player type, where it is the sole argument of the settings fetch; it
        /// is null when the three-argument constructor is reached through the two-argument one.
        /// </summary>
        private readonly BLBaseGUID playerGuid;

        private readonly IServer server;

        /// <summary>
        /// Set by the permission check in Call and stays false until then; EditTemplate opens
        /// templates read-only while it is false.
        /// </summary>
        private bool editTemplateEnabled;
        /// <summary>
        /// Built by Init from the loaded fields and walked again by Save to copy combo selections
        /// back, so it is null until a load has succeeded.
        /// </summary>
        private List<RegistrationSettingsFieldBean> fieldBeans;


        /// <summary>
        /// Chains with a null player GUID, which for the player type becomes the fetch argument.
        /// </summary>
        public RegistrationSettingsActionLogic(BLBaseGUID userType, IServer server) : this(userType, null, server)
        {
        }

        /// <summary>
        /// The delegates are attached here, before any view gets the bean, so a view can call Save
        /// or EditTemplate as soon as it opens.
        /// </summary>
        public RegistrationSettingsActionLogic(BLBaseGUID userType, BLBaseGUID playerGuid, IServer server)
        {
            this.server = server;
            this.userType = userType;
            this.playerGuid = playerGuid;

            bean = new RegistrationSettingsBean();
            bean.EditTemplate = EditTemplate;
            bean.Save = Save;
        }

        /// <summary>
        /// Reads the constants from the per-server session cache on each call instead of keeping
        /// them in a field.
        /// </summary>
        private BLConstants GetConstants()
        {
            return SessionDataCache.Instance[server].Constants;
        }



        /// <summary>
        /// The window is shown before the fetch starts, so it is open while RegistrationSettings is
        /// still null and learns the outcome through OnLoad. An unsupported user type throws before
        /// any window is created or any call is made.
        /// </summary>
        public void Call()
        {
            bean.EmailNotificationFeatureEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server);
            bean.SmsNotificationFeatureEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.SMS_NOTIFICATION), server);
            bean.AvatarFeatureEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.PLAYER_AVATAR), server);
            // SMS template ids are enabled when either of the two listed SMS providers is
            // available on the server.
            bean.SmsTemplateIdFeatureEnabled = FeatureManager.Instance.HasFeatures(
                FeaturesSet.Or(FeatureKeys.SMS_PROVIDER_MSG91, FeatureKeys.SMS_PROVIDER_TEST_PROVIDER),
                server);
            bean.SsnFeatureEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.SSN), server);
            // The result only decides whether EditTemplate later opens templates as editable or
            // read-only.
            editTemplateEnabled = ReportsBase.Permissions.PermissionsUtils.Check("Edit email template", server);

            BLConstants constants = GetConstants();
            bean.RegistrationFieldStatus = constants.RegistrationFieldStatus;
            bean.RegistrationFieldNames = constants.RegistrationFieldNames;

            var sessionData = SessionDataCache.Instance[server];
            bean.Options = sessionData.Options;
            bean.Languages = sessionData.Languages;
            bean.WebDocPageUrl = new WebDocPageUrl(server.Url);

            // The registration and profile status dictionaries are what Init uses to turn each
            // field's status ids into combo items.
            bean.RegistrationStatusDictionary = AllDictionaries.Instance.GetDictionary("DYID_REGISTRATION_FORM_FIELD_STATUS", server);
            bean.ProfileStatusDictionary = AllDictionaries.Instance.GetDictionary("DYID_PROFILE_FORM_FIELD_STATUS", server);
            bean.PasswordStrengthThreshold = AllDictionaries.Instance.GetDictionary("DYID_PASSWORD_STRENGTH", server);
            bean.FailedLoginActionTypesDictionary = AllDictionaries.Instance.GetDictionary("DYID_FAILED_LOGIN_ACTION", server);

            MethodId getSettingsMethodId;
            // Stays null for agent and webmaster, so only the player fetch carries an argument
            // (the player GUID).
            object[] param = null;
            if (userType.Equals(constants.UserTypes.Player))
            {
                getSettingsMethodId = MethodIdCM.GET_PLAYER_REGISTRATION_SETTINGS;
                param = new object[] { playerGuid };
                // Players get a window built on a view model; agents and webmasters share one form
                // that takes the bean directly.
                var win = new RegistrationSettingsWindow(new RegistrationSettingsViewModel(bean));
                win.Show();
            }
            else if (userType.Equals(constants.UserTypes.Agent))
            {
                getSettingsMethodId = MethodIdCM.GET_AGENT_REGISTRATION_SETTINGS;
                var win = new EditRegistrationSettingsForAgentAndAffiliateForm(bean);
                win.Show();
            }
            else if (userType.Equals(constants.UserTypes.Webmaster))
            {
                getSettingsMethodId = MethodIdCM.GET_WEBMASTER_REGISTRATION_SETTINGS;
                var win = new EditRegistrationSettingsForAgentAndAffiliateForm(bean);
                win.Show();
            }
            else
            {
                throw new TorsatraException("Unsupported user type: " + userType);
            }
            
            // When the fetch ends, LoadCompleted gets the outcome and checks IsLoaded itself; the
            // result is requested as BLEditRegistrationSettings.
            SimplifiedServiceCall.AsyncCall(getSettingsMethodId, server, param,
                typeof(BLEditRegistrationSettings), LoadCompleted);
        }


        /// <summary>
        /// Turns each loaded field into a view bean. Each status id becomes a combo item looked up
        /// in its dictionary, the four ranges are handed over as the field's read-only views, and
        /// IsReadOnly is the inverse of IsChangeable. Beans follow the order of
        /// RegistrationFields.Values.
        /// </summary>
        private void Init()
        {
            ICollection<RegistrationSettingsField> registrationFields = bean.RegistrationSettings.RegistrationFields.Values;
            // Sized up front to the field count, since exactly one bean is added per field.
            fieldBeans = new List<RegistrationSettingsFieldBean>(registrationFields.Count);
            foreach (RegistrationSettingsField field in registrationFields)
            {
                RegistrationSettingsFieldBean fieldBean = new RegistrationSettingsFieldBean(field.Name);

                fieldBean.RegistrationStatus = ComboHelper.CreateComboDictionaryItem(
                    bean.RegistrationStatusDictionary, field.RegistrationStatus);

                fieldBean.ProfileStatus = ComboHelper.CreateComboDictionaryItem(
                    bean.ProfileStatusDictionary, field.ProfileStatus);

                
                fieldBean.RegistrationStatusesRange = field.RegistrationStatusesRange;
                fieldBean.RegistrationStatusesRangeForEmailConfirmation = field.RegistrationStatusesRangeForEmailConfirmation;
                fieldBean.ProfileStatusesRange = field.ProfileStatusesRange;
                fieldBean.ProfileStatusesRangeForEmailConfirmation = field.ProfileStatusesRangeForEmailConfirmation;

                fieldBean.IsReadOnly = !field.IsChangeable;
                fieldBeans.Add(fieldBean);
            }

            // The list is exposed read-only so views cannot add or remove fields, while each field
            // bean inside stays editable.
            bean.RegistrationSettingsFields = fieldBeans.AsReadOnly();
        }

        /// <summary>
        /// When the load fails, RegistrationSettings is not set and neither Init nor the avatar
        /// block below runs.
        /// </summary>
        private void LoadCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                // Only the first returned object is used as the settings.
                bean.RegistrationSettings = CollectionUtils.GetFirstElement<BLEditRegistrationSettings>(eventArgs.Objects);
                Init();
            }

            // Runs only after a successful load, because it reads the avatar packs already
            // attached to the loaded settings.
            if (bean.AvatarFeatureEnabled && eventArgs.IsLoaded)
            {
                // Receiving all avatars available in the system.
                var task = new AvatarsPackRepository(server).Find(null, false, 0);

                // Blocks until the avatar lookup completes, so AvatarPacks is set before OnLoad is
                // raised below.
                Task.WaitAll(task);
                var result = task.Result.Value;
                // Ids of publish packs.
                var publishPackIds = result.Select(pack => pack.Id).ToList();

                // This list of packs is needed to display it in a combo box when the user selects the avatar packs that 
                // need to be attached when the user registered. This filling is necessary because the combo box displays
                // only those packs in the drop-down list, that were transmitted to it at the time of filling.
                var packs = bean.RegistrationSettings.AvatarsPacks.Where(pack => !publishPackIds.Contains(pack.Id)).ToList();

                // Attached packs absent from the system list come first, then all system packs;
                // filtering out shared ids keeps the dictionary keys unique. Example: attached {A,
                // B} and system {B, C} give A from the attached list, then B and C from the system
                // list.
                bean.AvatarPacks = packs.Concat(result).ToDictionary(pack => pack.Id);
            }
            // Raised on both success and failure, with the load outcome as the argument.
            if (bean.OnLoad != null)
            {
                bean.OnLoad(eventArgs.IsLoaded);
            }
        }

        /// <summary>
        /// For agent and webmaster, the Key of each chosen combo item is copied into the field with
        /// the same name before sending. The player path skips this copy and sends
        /// RegistrationSettings unchanged by this method. In every case the payload is the loaded
        /// settings object.
        /// </summary>
        private void Save()
        {
            if (!userType.Equals(GetConstants().UserTypes.Player))
            {
                foreach (RegistrationSettingsFieldBean fieldBean in fieldBeans)
                {
                    RegistrationSettingsField field = bean.RegistrationSettings.RegistrationFields[fieldBean.Name];

                    field.RegistrationStatus = fieldBean.RegistrationStatus.Key;
                    field.ProfileStatus = fieldBean.ProfileStatus.Key;
                }
            }

            MethodId method;
            Type objClass;
            // Each user type has its own set method and its own result type; any other type
            // throws, as in Call.
            var userTypes = GetConstants().UserTypes;
            if (userType.Equals(userTypes.Player))
            {
                method = MethodIdCM.SET_PLAYER_REGISTRATION_SETTINGS;
                objClass = typeof(BLPlayerRegistrationSettings);
            }
            else if (userType.Equals(userTypes.Agent))
            {
                method = MethodIdCM.SET_AGENT_REGISTRATION_SETTINGS;
                objClass = typeof(BLAgentRegistrationSettings);
            }
            else if (userType.Equals(userTypes.Webmaster))
            {
                method = MethodIdCM.SET_WEBMASTER_REGISTRATION_SETTINGS;
                objClass = typeof(BLWebmasterRegistrationSettings);
            }
            else
            {
                throw new TorsatraException("Unsupported user type: " + userType);
            }
            SimplifiedServiceCall.AsyncCall(method, server, new object[] { bean.RegistrationSettings },
                objClass, SavingCompleted);
        }

        /// <summary>
        /// Passes the save outcome to the view; nothing happens when no OnSave handler is set.
        /// </summary>
        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (bean.OnSave != null)
            {
                bean.OnSave(eventArgs.IsLoaded);
            }
        }

        /// <summary>
        /// The second argument is true, so the template opens read-only, when the permission check
        /// in Call failed or Call has not run.
        /// </summary>
        private void EditTemplate(BLBaseGUID templateId)
        {
            EmailTemplateActionLogic emailTemplateActionLogic = new EmailTemplateActionLogic(templateId, !editTemplateEnabled, server);
            emailTemplateActionLogic.Call();
        }
    }
}
