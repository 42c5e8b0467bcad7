namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Registrators;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using Com.Torsatra.ServiceManager.Utils;
    using ReportsBase.Selectors;
    using TLConverter = BizLogic.TLConverterBase;
    using Com.Torsatra.ServiceManager.Reports.Properties;

    /// <summary>
    /// The BL for the view and edit registration settings
    /// </summary>
    internal abstract class BLRegistrationSettings : BLReportBase
    {
        /// <summary>
        /// These are assigned only by the transport constructor. The parameterless constructor
        /// leaves them at their defaults, null for the strings and the selector.
        /// </summary>
        private readonly bool emailActivation;
        private readonly string faces;
        private readonly TypesSelector passwordStrengthThreshold;
        private readonly string failedLoginThresholdString;
        private readonly string registrationFieldMemo;

        /// <summary>
        /// Initializes a new instance of the <see cref="BLRegistrationSettings" /> class.
        /// </summary>
        protected BLRegistrationSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BLRegistrationSettings" /> class.
        /// </summary>
        /// <param name="transport">The registration settings transport.</param>
        /// <param name="server">The server.</param>
        protected BLRegistrationSettings(TRegistrationSettings transport, BizLogic.IServer server)
            : base(transport, server)
        {
            this.emailActivation = transport.emailConfirmation;
            // Uses the same default-label rule as the edit BL, but the joined names keep their
            // original case here.
            if (CollectionUtils.IsEmpty(transport.faces))
            {
                this.faces = Resources.DEFAULT_SETTINGS;
            }
            else
            {
                this.faces = string.Join(", ", transport.faces);
            }

            int failedLoginThreshold = transport.failedLoginThreshold;
            BizLogic.BLBaseGUID failedLoginMode = TLConverter.GetBaseGUID(transport.failedLoginAction);
            // The action name is looked up in the failed-login action dictionary loaded from the
            // server for each report instance.
            IDictionary<BizLogic.BLBaseGUID, string> failedLoginActionDictionary =
                Com.Torsatra.ServiceManager.Reports.Common.Dictionaries.AllDictionaries.Instance.GetDictionary("DYID_FAILED_LOGIN_ACTION", server);
            // Only a known action shows its name with the threshold, e.g. a name "Block" and a
            // threshold of 5 give "Block (5 failed logins).".
            if (failedLoginActionDictionary.ContainsKey(failedLoginMode))
            {
                this.failedLoginThresholdString =
                    string.Format(
                        "{0} ({1} failed logins).",
                        failedLoginActionDictionary[failedLoginMode],
                        failedLoginThreshold);
            }
            else
            {
                // An unknown or empty action identifier shows this text, and the threshold is not
                // shown at all.
                this.failedLoginThresholdString = "Do nothing";
            }

            // Only the field names are kept for the report. The other per-field settings are not
            // shown.
            ICollection<string> registrationFields = new List<string>(transport.fields.Length);
            foreach (TRegistrationField field in transport.fields)
            {
                registrationFields.Add(field.name);
            }

            // One field name per line, so the memo editor lists them vertically.
            this.registrationFieldMemo = StringUtils.GetSeparatedString(registrationFields, "\r\n");

            // Resolves the stored identifier against the password-strength dictionary, so the
            // report shows a selectable type rather than a raw GUID.
            this.passwordStrengthThreshold = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetTypesSelector(
                "DYID_PASSWORD_STRENGTH",
                server,
                transport.passwordStrengthThreshold);
        }

        /// <summary>
        /// Gets the list of faces the value of the shown field is available for.
        /// </summary>
        [DisplayText("Faces")]
        [CommonCategory]
        public string Faces
        {
            get
            {
                return this.faces;
            }
        }
        
        /// <summary>
        /// Gets the failed login threshold.
        /// </summary>
        [DisplayText("Failed login threshold")]
        [CommonCategory]
        public string FailedLoginThresholdString
        {
            // Returns the same string as PlayerFailedLoginThresholdString, under the same caption.
            get
            {
                return this.failedLoginThresholdString;
            }
        }

        /// <summary>
        /// Gets the e-mail activation value.
        /// </summary>
        [DisplayText("Email activation")]
        [CommonCategory]
        [Feature(FeatureKeys.EMAIL_NOTIFICATION)]
        public bool EmailActivation
        {
            get
            {
                return this.emailActivation;
            }
        }

        /// <summary>
        /// Gets the password strength threshold.
        /// </summary>
        [DisplayText("Password strength threshold")]
        [CommonCategory]
        public TypesSelector PasswordStrengthThreshold
        {
            get
            {
                return this.passwordStrengthThreshold;
            }
        }

        /// <summary>
        /// Gets the string for a failed login player threshold.
        /// </summary>
        [DisplayText("Failed login threshold")]
        [CommonCategory]
        public string PlayerFailedLoginThresholdString
        {
            // Shares its backing string with FailedLoginThresholdString, so both always show the
            // same text.
            get
            {
                return this.failedLoginThresholdString;
            }
        }

        /// <summary>
        /// Gets the password strength threshold for a player.
        /// </summary>
        [DisplayText("Password strength threshold")]
        [CommonCategory]
        [FeatureNot(FeatureKeys.DGA)]
        public TypesSelector PlayerPasswordStrengthThreshold
        {
            // Shares its backing selector with PasswordStrengthThreshold, but is hidden when the
            // DGA feature is on.
            get
            {
                return this.passwordStrengthThreshold;
            }
        }

        /// <summary>
        /// Gets the registration field memo.
        /// </summary>
        [DisplayText("Registration fields")]
        [CommonCategory]
        [MemoString]
        public string RegistrationFieldMemo
        {
            get
            {
                return this.registrationFieldMemo;
            }
        }

        /// <summary>
        /// Gets report caption.
        /// </summary>
        /// <returns>
        /// Report caption.
        /// </returns>
        public override string GetCaption()
        {
            // A fixed caption that does not depend on the loaded settings.
            return "Registration Settings";
        }
    }
}
