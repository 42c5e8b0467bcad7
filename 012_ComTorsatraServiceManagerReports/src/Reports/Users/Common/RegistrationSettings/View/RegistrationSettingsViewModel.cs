/*
 * Backs the registration settings editor. It waits for the bean's load event, copies the loaded
 * settings into bindable properties on the UI thread, and writes them back into the same settings
 * object before asking the bean to save. Email, SMS, SSN and avatar settings are read and written
 * only when the matching feature flag is set. Profile field rows come from a factory that shares a
 * messenger with this view model, so a phone field status change re-runs phone verification
 * validation. Child edit windows write their results straight into the bean's settings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
    /// <summary>
    /// IsLoading stays true from construction until Init finishes, which lets property setters tell
    /// load-time assignments from user edits.
    /// </summary>
    internal class RegistrationSettingsViewModel : AsyncSaveViewModel
    {
        /// <summary>
        /// Source of the loaded settings, feature flags, avatar packs and languages; it also raises
        /// the load and save events subscribed in the constructor and performs the actual save.
        /// </summary>
        private readonly RegistrationSettingsBean bean;

        private string faces;

        private ObservableCollection<ProfileFieldViewModel> profileFieldViewModelList;
        /// <summary>
        /// Email and phone rows are picked out of the profile field list after loading; they stay
        /// null until Init runs, or if the list holds no such row.
        /// </summary>
        private EmailFieldViewModel emailFieldViewModel;
        private PhoneFieldViewModel phoneFieldViewModel;

        /// <summary>
        /// Both email switches feed OnEmailSettingsChanged, and email counts as required on
        /// registration only when both are true.
        /// </summary>
        private bool isEmailVerificationEnabled;
        private bool isRequiredOnRegistration;

        private bool isPhoneVerificationEnabled;

        private bool isSsnVerificationEnabled;

        private bool isAddressVerificationEnabled;

        private BLBaseGUID passwordStrength;
        private int minPasswordLength;

        private bool setRandomAvatar;
        private ObservableCollection<GuidItemViewModel> avatarPackList;
        /// <summary>
        /// Ids of the packs chosen for random avatars; they are checked against pack statuses in
        /// validation and mapped back to pack objects on save.
        /// </summary>
        private IReadOnlyList<BLBaseGUID> avatarPackIds;

        public RegistrationSettingsViewModel(RegistrationSettingsBean bean)
        {
            this.bean = bean;

            // Feature flags are captured once; Init and Save both skip the matching settings when
            // a flag is off, so the stored value is left as loaded.
            EmailNotificationFeatureEnabled = bean.EmailNotificationFeatureEnabled;
            SmsNotificationFeatureEnabled = bean.SmsNotificationFeatureEnabled;
            SsnFeatureEnabled = bean.SsnFeatureEnabled;
            AvatarFeatureEnabled = bean.AvatarFeatureEnabled;

            OpenEmailDocsCommand = new DelegateCommand(() => WebDocPages.DOCS_URL_TBD_LINK_154086_2.Open(bean.WebDocPageUrl));
            OpenPhoneDocsCommand = new DelegateCommand(() => WebDocPages.DOCS_URL_TBD_LINK_154086_3.Open(bean.WebDocPageUrl));
            OpenSsnDocsCommand = new DelegateCommand(() => WebDocPages.DOCS_URL_TBD_LINK_154086_4.Open(bean.WebDocPageUrl));
            OpenAddressDocsCommand = new DelegateCommand(() => WebDocPages.DOCS_URL_TBD_LINK_154086_5.Open(bean.WebDocPageUrl));
            OpenAvatarDocsCommand = new DelegateCommand(() => WebDocPages.DOCS_URL_TBD_LINK_154086_6.Open(bean.WebDocPageUrl));

            // Template ids are read from the bean's options when the command runs, not when it is
            // built.
            EditNewPlayerEmailTemplateCommand = new DelegateCommand(() => bean.EditTemplate(bean.Options.PlayerEmailConfirmationNewPlayerTemplateId));
            EditExistingPlayerEmailTemplateCommand = new DelegateCommand(() => bean.EditTemplate(bean.Options.PlayerEmailConfirmationExistingPlayerTemplateId));

            EditNewPlayerSmsMessageCommand = new DelegateCommand(EditNewPlayerSmsMessage);
            EditExistingPlayerSmsMessageCommand = new DelegateCommand(EditExistingPlayerSmsMessage);

            EditSsnPromptMessageCommand = new DelegateCommand(EditSsnPromptMessage);

            EditAddressPromptMessageCommand = new DelegateCommand(EditAddressPromptMessage);

            PasswordStrengthList = bean.PasswordStrengthThreshold.GetGuidItemViewModels();

            // Set before subscribing, so the email handler can treat setter calls made during Init
            // as loading rather than user edits; Init clears it at the end.
            IsLoading = true;
            // Init runs only after the bean raises its load event, so the field rows and
            // settings-backed properties are unset until then.
            bean.OnLoad += OnLoad;
            bean.OnSave += OnSave;
        }

        public bool EmailNotificationFeatureEnabled { get; }
        public bool SmsNotificationFeatureEnabled { get; }
        public bool SsnFeatureEnabled { get; set; }
        public bool AvatarFeatureEnabled { get; }

        public string Faces
        {
            get => faces;
            private set => SetPropertyValue(ref faces, value);
        }

        public ObservableCollection<ProfileFieldViewModel> ProfileFieldViewModelList
        {
            get => profileFieldViewModelList;
            set => SetPropertyValue(ref profileFieldViewModelList, value);
        }

        public bool IsEmailVerificationEnabled
        {
            get => isEmailVerificationEnabled;
            set
            {
                // SetPropertyValue returns true only when the value actually changed, so assigning
                // the same value again leaves the email row alone.
                if (SetPropertyValue(ref isEmailVerificationEnabled, value))
                {
                    OnEmailSettingsChanged();
                }
            }
        }

        public bool IsRequiredOnRegistration
        {
            get => isRequiredOnRegistration;
            set
            {
                if (SetPropertyValue(ref isRequiredOnRegistration, value))
                {
                    OnEmailSettingsChanged();
                }
            }
        }

        public ICommand OpenEmailDocsCommand { get; }
        public ICommand EditNewPlayerEmailTemplateCommand { get; }
        public ICommand EditExistingPlayerEmailTemplateCommand { get; }

        public bool IsPhoneVerificationEnabled
        {
            get => isPhoneVerificationEnabled;
            set => SetPropertyValue(ref isPhoneVerificationEnabled, value);
        }

        public ICommand OpenPhoneDocsCommand { get; }
        public ICommand EditNewPlayerSmsMessageCommand { get; }
        public ICommand EditExistingPlayerSmsMessageCommand { get; }

        public bool IsSsnVerificationEnabled
        {
            get => isSsnVerificationEnabled;
            set => SetPropertyValue(ref isSsnVerificationEnabled, value);
        }

        public ICommand OpenSsnDocsCommand { get; }
        public ICommand EditSsnPromptMessageCommand { get; }

        public bool IsAddressVerificationEnabled
        {
            get => isAddressVerificationEnabled;
            set => SetPropertyValue(ref isAddressVerificationEnabled, value);
        }

        public ICommand OpenAddressDocsCommand { get; }
        public ICommand EditAddressPromptMessageCommand { get; }

        public ObservableCollection<GuidItemViewModel> PasswordStrengthList { get; }

        public BLBaseGUID PasswordStrength
        {
            get => passwordStrength;
            set => SetPropertyValue(ref passwordStrength, value);
        }

        public int MinPasswordLength
        {
            get => minPasswordLength;
            set => SetPropertyValue(ref minPasswordLength, value);
        }

        public bool SetRandomAvatar
        {
            get => setRandomAvatar;
            set
            {
                if (SetPropertyValue(ref setRandomAvatar, value))
                {
                    // Toggling random avatars re-checks the pack selection, since an empty
                    // selection is an error only while this is true.
                    Validate(nameof(AvatarPackIds));
                }
            }
        }

        public ICommand OpenAvatarDocsCommand { get; }

        public ObservableCollection<GuidItemViewModel> AvatarPackList
        {
            get => avatarPackList;
            set => SetPropertyValue(ref avatarPackList, value);
        }

        public IReadOnlyList<BLBaseGUID> AvatarPackIds
        {
            get => avatarPackIds;
            set => SetPropertyValue(ref avatarPackIds, value);
        }

        /// <summary>
        /// Keeps the email row in step with the two email switches. The required flag is pushed to
        /// the row even while loading, but the row's statuses are forced only for user edits: with
        /// both switches true after loading, registration becomes Required and profile NotEditable.
        /// Turning either switch off does not restore the earlier statuses.
        /// </summary>
        private void OnEmailSettingsChanged()
        {
            if (emailFieldViewModel == null)
            {
                // Not initialized yet.
                return;
            }

            bool isRequired = IsEmailVerificationEnabled && IsRequiredOnRegistration;
            emailFieldViewModel.SetRequiredOnRegistration(isRequired);

            if (IsLoading)
            {
                // Property changed during initialization.
                return;
            }

            if (isRequired)
            {
                emailFieldViewModel.RegistrationStatus = FieldStatus.Required;
                emailFieldViewModel.ProfileStatus = FieldStatus.NotEditable;
            }
        }

        /// <summary>
        /// The load event may arrive off the UI thread; Dispatcher.Invoke runs Init on the
        /// dispatcher thread and blocks until it finishes, so bound collections are created there.
        /// </summary>
        private void OnLoad(bool isLoaded)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() => Init(isLoaded));
        }

        private void Init(bool isLoaded)
        {
            // A failed load closes the window without filling any property, and IsLoading is left
            // true.
            if (!isLoaded)
            {
                Close();
                return;
            }

            BLEditRegistrationSettings settings = bean.RegistrationSettings;

            Faces = settings.Faces;

            // The messenger is local and handed to every row built by the factory, so phone rows
            // can ask this view model to revalidate phone verification.
            var messenger = new Messenger();
            messenger.Register<PhoneFieldStatusChangedMessage>(this, _ => Validate(nameof(IsPhoneVerificationEnabled)));

            var viewModelFactory = new ProfileFieldViewModelFactory(bean);
            ProfileFieldViewModelList = new ObservableCollection<ProfileFieldViewModel>(viewModelFactory.Create(settings.RegistrationFields,
                                                                                                                 messenger));
            // SingleOrDefault yields null when no such row exists and throws if there is more than
            // one.
            emailFieldViewModel = ProfileFieldViewModelList.OfType<EmailFieldViewModel>()
                                                           .SingleOrDefault();
            phoneFieldViewModel = ProfileFieldViewModelList.OfType<PhoneFieldViewModel>()
                                                           .SingleOrDefault();

            if (EmailNotificationFeatureEnabled)
            {
                // These are set after emailFieldViewModel is assigned, so OnEmailSettingsChanged
                // pushes the required flag to the row while IsLoading keeps its statuses
                // unchanged.
                IsEmailVerificationEnabled = settings.EmailConfirmation;
                IsRequiredOnRegistration = settings.EmailActivation;
            }

            if (SmsNotificationFeatureEnabled)
            {
                IsPhoneVerificationEnabled = settings.PhoneVerification;
            }

            if (SsnFeatureEnabled)
            {
                IsSsnVerificationEnabled = settings.SsnVerification;
            }

            IsAddressVerificationEnabled = settings.AddressVerification;

            PasswordStrength = settings.PasswordStrengthThreshold;
            MinPasswordLength = settings.MinPasswdLength;

            if (AvatarFeatureEnabled)
            {
                // Pack names keyed by id feed the selectable list.
                var packNames = bean.AvatarPacks.Values.ToDictionary(pack => pack.Id, pack => pack.Name);
                AvatarPackList = packNames.GetGuidItemViewModels();

                AvatarPackIds = settings.AvatarsPacks.Select(pack => pack.Id).ToList();
                // Random avatars count as on whenever the loaded settings name at least one pack,
                // matching Save, which stores null when the option is off.
                SetRandomAvatar = AvatarPackIds.Any();
            }

            IsLoading = false;
        }

        /// <summary>
        /// Opens a non-modal editor over the current new-player SMS messages. On save the edited
        /// messages replace the bean's array and phone verification is validated again, because its
        /// errors depend on that array being non-empty.
        /// </summary>
        private void EditNewPlayerSmsMessage()
        {
            var viewModel = new EditSmsMessageViewModel(bean.Languages, bean.Options.DefaultLanguageCode, bean.RegistrationSettings.SmsMessagesForNewPlayers,
                                                        bean.SmsTemplateIdFeatureEnabled)
            {
                Title = "Edit SMS message for new players"
            };

            viewModel.Saved += () =>
            {
                bean.RegistrationSettings.SmsMessagesForNewPlayers = viewModel.Messages.GetMessages();
                Validate(nameof(IsPhoneVerificationEnabled));
            };

            new EditSmsMessageWindow(viewModel).Show();
        }

        /// <summary>
        /// Mirrors EditNewPlayerSmsMessage for the existing-player SMS messages and revalidates
        /// phone verification the same way.
        /// </summary>
        private void EditExistingPlayerSmsMessage()
        {
            var viewModel = new EditSmsMessageViewModel(bean.Languages, bean.Options.DefaultLanguageCode, bean.RegistrationSettings.SmsMessagesForExistingPlayers,
                                                        bean.SmsTemplateIdFeatureEnabled)
            {
                Title = "Edit SMS message for existing players"
            };

            viewModel.Saved += () =>
            {
                bean.RegistrationSettings.SmsMessagesForExistingPlayers = viewModel.Messages.GetMessages();
                Validate(nameof(IsPhoneVerificationEnabled));
            };

            new EditSmsMessageWindow(viewModel).Show();
        }

        /// <summary>
        /// Opens a non-modal editor for the SSN prompt text; saving writes the edited content
        /// straight into the bean's settings, with no revalidation.
        /// </summary>
        private void EditSsnPromptMessage()
        {
            var viewModel = new EditPromptMessageViewModel(bean.Languages, bean.Options.DefaultLanguageCode, bean.RegistrationSettings.SsnPromptMessages)
            {
                Title = "Edit SSN prompt message"
            };

            viewModel.Saved += () => bean.RegistrationSettings.SsnPromptMessages = viewModel.Messages.GetContent();

            new EditPromptMessageWindow(viewModel).Show();
        }

        private void EditAddressPromptMessage()
        {
            var viewModel = new EditPromptMessageViewModel(bean.Languages, bean.Options.DefaultLanguageCode, bean.RegistrationSettings.AddressPromptMessages)
            {
                Title = "Edit Address prompt message"
            };

            // The edited content is copied into a new dictionary before it is stored.
            viewModel.Saved += () => bean.RegistrationSettings.AddressPromptMessages = viewModel.Messages.GetContent().ToDictionary(item => item.Key,item => item.Value);

            new EditPromptMessageWindow(viewModel).Show();
        }

        /// <summary>
        /// Copies every bound value back into the bean's settings object and then calls the bean's
        /// save. The work is synchronous, so the returned task is already completed. Each row's
        /// Name must be a key in RegistrationFields, or the indexer throws.
        /// </summary>
        protected override Task Save()
        {
            BLEditRegistrationSettings settings = bean.RegistrationSettings;

            foreach (ProfileFieldViewModel viewModel in ProfileFieldViewModelList)
            {
                RegistrationSettingsField field = settings.RegistrationFields[viewModel.Name];

                field.RegistrationStatus = viewModel.RegistrationStatusId;
                field.ProfileStatus = viewModel.ProfileStatusId;
            }

            if (EmailNotificationFeatureEnabled)
            {
                settings.EmailConfirmation = IsEmailVerificationEnabled;
                settings.EmailActivation = IsRequiredOnRegistration;
            }

            if (SmsNotificationFeatureEnabled)
            {
                settings.PhoneVerification = IsPhoneVerificationEnabled;
            }

            if (SsnFeatureEnabled)
            {
                settings.SsnVerification = IsSsnVerificationEnabled;
            }

            settings.AddressVerification = IsAddressVerificationEnabled;

            settings.PasswordStrengthThreshold = PasswordStrength;
            settings.MinPasswdLength = MinPasswordLength;

            if (AvatarFeatureEnabled)
            {
                // With random avatars off the pack list is stored as null; otherwise each id is
                // resolved to its pack object from the bean, so ids [A, B] become [packA, packB].
                settings.AvatarsPacks = SetRandomAvatar ? AvatarPackIds.Select(id => bean.AvatarPacks[id])
                                                                       .ToList() : null;
            }

            bean.Save();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Only two property names carry rules; any other name yields no errors.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(AvatarPackIds))
            {
                ValidationError error = ValidateAvatarPacks();
                if (error != null)
                {
                    yield return error;
                }
            }

            if (propertyName == nameof(IsPhoneVerificationEnabled))
            {
                IEnumerable<ValidationError> errors = ValidatePhoneVerification();
                foreach (ValidationError error in errors)
                {
                    yield return error;
                }
            }
        }

        /// <summary>
        /// Returns null when the option is off or every chosen pack is usable. Otherwise it builds
        /// one error; for example, unpublished packs X and Y give "X, Y are not published".
        /// </summary>
        private ValidationError ValidateAvatarPacks()
        {
            if (!SetRandomAvatar)
            {
                return null;
            }

            if (AvatarPackIds == null || AvatarPackIds.Count == 0)
            {
                return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
            }

            // Indexing the bean's pack map requires every chosen id to be one of its keys.
            var packs = AvatarPackIds.Select(id => bean.AvatarPacks[id]).ToList();

            // Packs that are unpublished or archived are listed by name, and all
            // problems are joined into one error with one line per problem.
            var names = packs.Where(pack => pack.Status == AvatarsPackStatus.Unpublished || pack.Status == AvatarsPackStatus.Archived)
                .Select(pack => pack.Name).ToList();

            var messages = new List<string>();

            if (names.Any()) 
            {
                messages.Add(string.Join(", ", names) + " are not published");
            }

            var deletedNames = packs.Where(pack => pack.Status == AvatarsPackStatus.Deleted).Select(pack => pack.Id).ToList();

            if (deletedNames.Any()) 
            {
                messages.Add(string.Join(", ", deletedNames)  + " are deleted");
            }

            return messages.Count == 0 ? null : new ValidationError(string.Join("\r\n", messages));
        }

        /// <summary>
        /// Runs only while phone verification is on. Each missing SMS text gives its own error;
        /// then, if a phone row exists, a warning names the forms where the phone field is not
        /// required.
        /// </summary>
        private IEnumerable<ValidationError> ValidatePhoneVerification()
        {
            if (!IsPhoneVerificationEnabled)
            {
                yield break;
            }

            BLEditRegistrationSettings settings = bean.RegistrationSettings;

            if (settings.SmsMessagesForNewPlayers.Length == 0)
            {
                yield return new ValidationError("SMS message for new players is not set");
            }

            if (settings.SmsMessagesForExistingPlayers.Length == 0)
            {
                yield return new ValidationError("SMS message for existing players is not set");
            }

            // Without a phone row only the SMS text checks apply.
            if (phoneFieldViewModel == null)
            {
                yield break;
            }

            // Only the Required status counts; any other status on either form is treated as not
            // required.
            bool isRegistration = phoneFieldViewModel.RegistrationStatus == FieldStatus.Required;
            bool isProfile = phoneFieldViewModel.ProfileStatus == FieldStatus.Required;

            if (isRegistration && isProfile)
            {
                yield break;
            }

            var forms = new List<string>();

            if (!isRegistration)
            {
                forms.Add("Registration");
            }

            if (!isProfile)
            {
                forms.Add("Profile");
            }

            // For example, a field Required on registration but not on profile lists only Profile,
            // and neither required gives "Registration and Profile".
            string formsString = string.Join(" and ", forms);
            string message = $"Players may not verify phone number because field is not required in {formsString} form";

            // Raised as a warning, unlike the SMS errors above.
            yield return new ValidationError(ErrorType.Warning, message);
        }
    }
}
