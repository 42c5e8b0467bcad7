/*
 * Carries state between RegistrationSettingsActionLogic and the registration settings views. The
 * action logic fills the data properties and sets Save and EditTemplate. The views set OnLoad and
 * OnSave, and a Save call later reports back through OnSave. The data properties are filled in
 * Call, while RegistrationSettings and RegistrationSettingsFields are set only after a load
 * succeeds.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    class RegistrationSettingsBean
    {
        /// <summary>
        /// Invoked with the load outcome; the action logic skips it when it is null.
        /// </summary>
        public BoolHandler OnLoad;
        public SimpleHandler Save;
        public BoolHandler OnSave;
        /// <summary>
        /// Takes a template id and opens the email template editor, read-only when the user lacks
        /// the edit permission.
        /// </summary>
        public Action<BLBaseGUID> EditTemplate;

        public Action FieldStatusChanged { get; set; }

        public BLEditRegistrationSettings RegistrationSettings { get; set; }
        /// <summary>
        /// Read-only list of per-field beans built after a successful load; the beans inside can
        /// still be edited.
        /// </summary>
        public ICollection<RegistrationSettingsFieldBean> RegistrationSettingsFields { get; set; }

        public IDictionary<BLBaseGUID, string> RegistrationStatusDictionary { get; set; }
        public IDictionary<BLBaseGUID, string> ProfileStatusDictionary { get; set; }
        public IDictionary<BLBaseGUID, string> PasswordStrengthThreshold { get; set; }
        public IDictionary<BLBaseGUID, string> FailedLoginActionTypesDictionary { get; set; }

        public BLRegistrationFieldStatus RegistrationFieldStatus { get; set; }
        public BLRegistrationFieldNames RegistrationFieldNames { get; set; }

        public BLOptions Options { get; set; }

        public bool EmailNotificationFeatureEnabled { get; set; }

        public bool SmsNotificationFeatureEnabled { get; set; }

        public bool SsnFeatureEnabled { get; set; }

        public IReadOnlyList<Language> Languages { get; set; }

        public bool AvatarFeatureEnabled { get; set; }
        /// <summary>
        /// Keyed by pack id; set only when the avatar feature is on and the load succeeded, so
        /// otherwise it stays null.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, AvatarsPackItem> AvatarPacks { get; set; }

        public bool SmsTemplateIdFeatureEnabled { get; set; }
        public WebDocPageUrl WebDocPageUrl { get; set; }
    }
}
