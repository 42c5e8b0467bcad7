namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    using System.Collections.Generic;
    using System.Linq;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common.Languages;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find.Transport;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using Com.Torsatra.ServiceManager.Utils;
    using Com.Torsatra.ServiceManager.Reports.Properties;
    using TLConverterCommon = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

    /// <summary>
    /// BL to get and save registration settings.
    /// </summary>
    internal class BLEditRegistrationSettings : BLBaseLogicTransportable<TRegistrationSettings>
    {
        /// <summary>
        /// Kept so that avatar packs can be converted back to transport on save with the same
        /// server they were loaded with.
        /// </summary>
        private readonly IServer server;

        /// <summary>
        /// A period, after expiration of which a user will be able to try to log in again
        /// after a failed attempt. It should be stored to keep the value loaded from the server,
        /// as it is unavailable on the client now.
        /// </summary>
        private readonly int declineLoginPeriod;

        /// <summary>
        /// Initializes a new instance of the <see cref="BLEditRegistrationSettings" />, getting values
        /// from the given <paramref name="transport" />.
        /// </summary>
        protected BLEditRegistrationSettings(TRegistrationSettings transport, IServer server)
            : base(transport)
        {
            this.server = server;

            this.EmailActivation = transport.emailActivation;
            this.EmailConfirmation = transport.emailConfirmation;
            // A null or empty face list becomes the default-settings label; otherwise the names
            // are comma-joined, e.g. ["a", "b"] gives "a, b".
            this.Faces = CollectionUtils.IsEmpty(transport.faces)
                ? Resources.DEFAULT_SETTINGS
                : string.Join(", ", transport.faces);
            // Applies to the default label too. Faces has no setter and ConverToTransport does not
            // write it, so this display form never goes back to the server.
            this.Faces = this.Faces.ToUpper();

            // Both identifiers are dynamic dictionary values and go back through PrepareGuid on
            // save.
            this.FailedLoginAction = TLConverterBase.GetBaseGUID(transport.failedLoginAction);
            this.PasswordStrengthThreshold = TLConverterBase.GetBaseGUID(transport.passwordStrengthThreshold);

            this.FailedLoginThreshold = transport.failedLoginThreshold;
            this.MinPasswdLength = transport.minPasswdLength;
            // Not editable here; it is only echoed back in ConverToTransport, so saving keeps the
            // loaded value instead of sending zero.
            this.declineLoginPeriod = transport.declineLoginPeriod;

            // Keyed by field name, so a name that occurs twice in the transport makes Add throw. A
            // null fields array throws here as well.
            this.RegistrationFields = new Dictionary<string, RegistrationSettingsField>(transport.fields.Length);
            foreach (TRegistrationField field in transport.fields)
            {
                this.RegistrationFields.Add(field.name, new RegistrationSettingsField(field));
            }

            this.PhoneVerification = transport.phoneVerification;
            // Null message arrays become empty arrays, so a later save converts them without a
            // null check.
            this.SmsMessagesForNewPlayers = CreateSmsTextArray(transport.phoneVerificationMessageForNewPlayers);
            this.SmsMessagesForExistingPlayers = CreateSmsTextArray(transport.phoneVerificationMessageForExistingPlayers);

            this.SsnVerification = transport.ssnVerification;
            // Prompt messages are keyed by language, one text per language code.
            this.SsnPromptMessages = TLConverterCommon.GetLocalizedStrings(transport.ssnVerificationPromptMessage);

            this.AddressVerification = transport.addressVerification;
            this.AddressPromptMessages = TLConverterCommon.GetLocalizedStrings(transport.addressVerificationPromptMessage);

            // Needs the server to resolve the packs; the same server is used again when converting
            // them back.
            this.AvatarsPacks = AvatarsPackItemTransportConverter.Create(transport.avatarsPacksForNewPlayers, server);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Email-activation option is turned on.
        /// </summary>
        public bool EmailActivation { get; set; }

        /// <summary>
        /// Gets or sets a dynamic dictionary value identifier specifying the action performed
        /// after the limit of failed login attempts is exceeded.
        /// </summary>
        public BLBaseGUID FailedLoginAction { get; set; }

        /// <summary>
        /// Gets or sets a dynamic dictionary value identifier specifying the password strength threshold.
        /// </summary>
        public BLBaseGUID PasswordStrengthThreshold { get; set; }

        /// <summary>
        /// Gets or sets the period of validity of an activation code automatically sent after a new registration.
        /// </summary>
        public int ActivationPeriod { get; set; }

        /// <summary>
        /// Gets or sets the minimum of characters allowed in the player's password.
        /// </summary>
        public int MinPasswdLength { get; set; }

        /// <summary>
        /// Gets a collection of the player's fields which can be filled during registration.
        /// </summary>
        public IDictionary<string, RegistrationSettingsField> RegistrationFields { get; }

        /// <summary>
        /// Gets or sets the number of failed login attempts from one account threshold to be exceeded.
        /// </summary>
        public int FailedLoginThreshold { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Email-confirmation option is turned on or off.
        /// </summary>
        public bool EmailConfirmation { get; set; }

        /// <summary>
        /// Gets the list of game faces used to obtain the registration data.
        /// </summary>
        public string Faces { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the phone verification option is enabled.
        /// </summary>
        public bool PhoneVerification { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the SSN verification option is enabled.
        /// </summary>
        public bool SsnVerification { get; set; }

        /// <summary>
        /// Gets or sets the localized SSN verification prompt messages,
        /// shown to end-users during the registration.
        /// </summary>
        public Dictionary<LanguageCode, string> SsnPromptMessages { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the address verification option is enabled.
        /// </summary>
        public bool AddressVerification { get; set; }

        /// <summary>
        /// Gets or sets the localized address verification prompt messages,
        /// shown to end-users during the registration.
        /// </summary>
        public Dictionary<LanguageCode, string> AddressPromptMessages { get; set; }

        /// <summary>
        /// Gets or sets the collection of SMS messages, sent to new players.
        /// </summary>
        public SmsLocalizedText[] SmsMessagesForNewPlayers { get; set; }

        /// <summary>
        /// Gets or sets the collection of SMS messages, sent to existing players
        /// while authenticating.
        /// </summary>
        public SmsLocalizedText[] SmsMessagesForExistingPlayers { get; set; }

        /// <summary>
        /// Gets or sets avatars packs for new players.
        /// </summary>
        public IReadOnlyList<AvatarsPackItem> AvatarsPacks { get; set; }

        /// <summary>
        /// Converts current representation into the transport.
        /// </summary>
        /// <returns>Transport represeneation of the current object.</returns>
        protected override TRegistrationSettings ConverToTransport()
        {
            // Builds a fresh transport from the current property values. Fields come from the
            // dictionary values, one per registered name.
            return new TRegistrationSettings
                       {
                           emailConfirmation = this.EmailConfirmation,
                           emailActivation = this.EmailActivation,
                           fields =
                               this.RegistrationFields.Values.Select(field => field.CreateTransport()).ToArray(),
                           failedLoginAction = TLConverterCommon.PrepareGuid(this.FailedLoginAction),
                           passwordStrengthThreshold =
                               TLConverterCommon.PrepareGuid(this.PasswordStrengthThreshold),
                           minPasswdLength = this.MinPasswdLength,
                           failedLoginThreshold = this.FailedLoginThreshold,
                           declineLoginPeriod = this.declineLoginPeriod,
                           phoneVerification = this.PhoneVerification,
                           phoneVerificationMessageForNewPlayers =
                               PrepareSmsTextArray(this.SmsMessagesForNewPlayers),
                           phoneVerificationMessageForExistingPlayers =
                               PrepareSmsTextArray(this.SmsMessagesForExistingPlayers),
                           ssnVerification = this.SsnVerification,
                           ssnVerificationPromptMessage =
                               TLConverterCommon.PrepareLocalizedStrings(this.SsnPromptMessages),
                           addressVerification = this.AddressVerification,
                           addressVerificationPromptMessage =
                               TLConverterCommon.PrepareLocalizedStrings(this.AddressPromptMessages),
                           avatarsPacksForNewPlayers =
                               AvatarsPackItemTransportConverter.ConvertToTransport(
                                   this.AvatarsPacks,
                                   this.server)
                       };
        }

        /// <summary>
        /// Returns an empty array for null input, never null.
        /// </summary>
        private static SmsLocalizedText[] CreateSmsTextArray(TSmsLocalizedText[] transport)
        {
            return transport != null
                       ? transport.Select(CreateSmsText).ToArray()
                       : System.Array.Empty<SmsLocalizedText>();
        }

        /// <summary>
        /// Every element, and its language, must be non-null, because both are dereferenced here.
        /// </summary>
        private static SmsLocalizedText CreateSmsText(TSmsLocalizedText transport)
        {
            return new SmsLocalizedText(
                transport.language.Create(),
                transport.templateId,
                transport.value);
        }

        /// <summary>
        /// Expects a non-null sequence. Select throws if the property was set to null after
        /// loading.
        /// </summary>
        private static TSmsLocalizedText[] PrepareSmsTextArray(IEnumerable<SmsLocalizedText> array)
        {
            return array.Select(PrepareSmsText).ToArray();
        }

        private static TSmsLocalizedText PrepareSmsText(SmsLocalizedText text)
        {
            // Mirrors CreateSmsText field for field, so a loaded text saves with the same
            // language, template and value.
            return new TSmsLocalizedText
                       {
                           language = text.LanguageCode.ConvertToTransport(),
                           templateId = text.TemplateId,
                           value = text.Value
                       };
        }
    }
}
