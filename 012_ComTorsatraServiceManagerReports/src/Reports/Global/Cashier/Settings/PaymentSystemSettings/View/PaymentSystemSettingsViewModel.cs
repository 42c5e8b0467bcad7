/*
 * Edits one payment system's settings, backed by a PaymentSystemSettingsBean. The constructor
 * subscribes to the bean's load and save events, reads the feature set and builds commands that
 * delegate to the bean. When loading succeeds, OnLoadCompleted copies bean.Settings into the
 * bindable properties and builds one FaceSettingsViewModel per face. Save reverses that path: it
 * writes the properties back into the same bean.Settings object, lets each face save itself, then
 * calls bean.Save, whose completion arrives through the OnSaveCompleted subscription. Validation
 * rejects an empty currency selection, and a zero payment means maximum while that limit is on.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.UploadImageControl;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using static Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys;
using static Com.Torsatra.ServiceManager.Helpers.WebDocPages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.View
{
    internal class PaymentSystemSettingsViewModel : AsyncSaveViewModel
    {
        /// <summary>
        /// Supplies settings, feature keys and services. Save writes into the same Settings object
        /// that OnLoadCompleted read from.
        /// </summary>
        private readonly PaymentSystemSettingsBean bean;
        private string name;
        private string typeName;
        private bool customName;
        private bool isEnabled;
        private bool depositsAreSupported;
        private bool withdrawalsAreSupported;
        private ObservableCollection<FaceSettingsViewModel> faceSettingsViewModelList;
        private FaceSettingsViewModel faceSettingsViewModel;
        private ObservableCollection<CurrencyCode> availableCurrencyCodes;
        private ICollection<CurrencyCode> enabledCurrencyCodes;
        private bool depositLimitsVisible;
        private bool cashoutRequiresDeposit;
        private bool paymentMeansLimitsEnabled;
        private bool forbidToModifyPaymentMeans;
        private bool forbidDuplicatedPaymentMeans;
        private bool limitMaximumPaymentMeans;
        private long maximumPaymentMeans;
        private bool emailNotificationsEnabled;
        private MessageTemplatesViewModel playerApprovedViewModel;
        private bool failedTemplatesEnabled;
        private MessageTemplatesViewModel playerFailedViewModel;

        public PaymentSystemSettingsViewModel(PaymentSystemSettingsBean bean)
        {
            this.bean = bean;

            // Subscriptions come first. Every property that mirrors settings keeps its default
            // value until the bean reports a successful load.
            bean.OnLoadCompleted += OnLoadCompleted;
            bean.OnSaveCompleted += OnSave;

            // Both flags are fixed for the lifetime of the view model. They must be set before
            // OnLoadCompleted, which reads them to compute DepositLimitsVisible.
            TransactionFeesEnabled = bean.AvailableFeatures.Contains(TRANSACTION_FEES_FROM_USERS);
            DepositLimitsEnabled = bean.AvailableFeatures.Contains(DEPOSIT_LIMITS);

            OpenOverviewDocCommand = new DelegateCommand(() => DOCS_URL_TBD_LINK_153738_1.Open(bean.WebDocPageUrl));
            OpenDocCommand = new DelegateCommand(() => DOCS_URL_TBD_LINK_153738_2.Open(bean.WebDocPageUrl));
            // Deposit and withdrawal fees go through the same bean method with a different
            // operation; cashout limits are edited with both arguments null.
            ViewDepositFeesCommand = new DelegateCommand(() => bean.ViewFeesFromPlayers(bean.TransactionOperations.Deposit));
            ViewDepositLimitsCommand = new DelegateCommand(() => bean.ViewDepositLimits());
            ViewWithdrawalFeesCommand = new DelegateCommand(() => bean.ViewFeesFromPlayers(bean.TransactionOperations.Withdrawal));
            ViewCashoutLimitsCommand = new DelegateCommand(() => bean.CashoutLimitsService.Edit(null, null));
            
            // The same 166 by 60 size is passed for both size arguments, and the clear button is
            // hidden.
            Size size = new (166, 60);
            UploadImageViewModel = new UploadImageViewModel(bean.WebDocPageUrl.Value, size, size)
            {
                ClearButtonVisible = false
            };
        }
        
        public UploadImageViewModel UploadImageViewModel { get; }
        public ICommand OpenOverviewDocCommand { get; }

        public string Name
        {
            get => name;
            set
            {
                // Name and TypeName both re-run CheckNames when their setter stores a new value,
                // so CustomName follows whichever of the two changes last.
                if (SetPropertyValue(ref name, value))
                    CheckNames();
            }
        }
        
        public string TypeName
        {
            get => typeName;
            private set
            {
                if (SetPropertyValue(ref typeName, value))
                    CheckNames();
            }
        }
        
        public bool CustomName
        {
            get => customName;
            set => SetPropertyValue(ref customName, value);
        }
        
        public bool IsEnabled
        {
            get => isEnabled;
            set => SetPropertyValue(ref isEnabled, value);
        }
        
        public bool DepositsAreSupported
        {
            get => depositsAreSupported;
            private set => SetPropertyValue(ref depositsAreSupported, value);
        }
        
        public bool WithdrawalsAreSupported
        {
            get => withdrawalsAreSupported;
            private set => SetPropertyValue(ref withdrawalsAreSupported, value);
        }
        
        public ObservableCollection<FaceSettingsViewModel> FaceSettingsViewModelList
        {
            get => faceSettingsViewModelList;
            set => SetPropertyValue(ref faceSettingsViewModelList, value);
        }

        public FaceSettingsViewModel FaceSettingsViewModel
        {
            get => faceSettingsViewModel;
            set => SetPropertyValue(ref faceSettingsViewModel, value);
        }
        
        public ObservableCollection<CurrencyCode> AvailableCurrencyCodes
        {
            get => availableCurrencyCodes;
            set => SetPropertyValue(ref availableCurrencyCodes, value);
        }
        
        public ICollection<CurrencyCode> EnabledCurrencyCodes
        {
            get => enabledCurrencyCodes;
            set => SetPropertyValue(ref enabledCurrencyCodes, value);
        }
        
        public bool DepositLimitsVisible
        {
            get => depositLimitsVisible;
            set => SetPropertyValue(ref depositLimitsVisible, value);
        }
        
        public bool TransactionFeesEnabled { get; }
        public ICommand ViewDepositFeesCommand { get; }
        public bool DepositLimitsEnabled { get; }
        public ICommand ViewDepositLimitsCommand { get; }
        public ICommand ViewWithdrawalFeesCommand { get; }
        public ICommand ViewCashoutLimitsCommand { get; }
        public ICommand OpenDocCommand { get; }
        
        public bool CashoutRequiresDeposit
        {
            get => cashoutRequiresDeposit;
            set => SetPropertyValue(ref cashoutRequiresDeposit, value);
        }
        
        public bool PaymentMeansLimitsEnabled
        {
            get => paymentMeansLimitsEnabled;
            set => SetPropertyValue(ref paymentMeansLimitsEnabled, value);
        }
        
        public bool ForbidToModifyPaymentMeans
        {
            get => forbidToModifyPaymentMeans;
            set => SetPropertyValue(ref forbidToModifyPaymentMeans, value);
        }

        public bool ForbidDuplicatedPaymentMeans
        {
            get => forbidDuplicatedPaymentMeans;
            set => SetPropertyValue(ref forbidDuplicatedPaymentMeans, value);
        }

        public bool LimitMaximumPaymentMeans
        {
            get => limitMaximumPaymentMeans;
            set
            {
                // Turning the limit on or off re-validates MaximumPaymentMeans, whose zero check
                // applies only while this flag is true.
                if (SetPropertyValue(ref limitMaximumPaymentMeans, value))
                    Validate(nameof(MaximumPaymentMeans));
            }
        }

        public long MaximumPaymentMeans
        {
            get => maximumPaymentMeans;
            set => SetPropertyValue(ref maximumPaymentMeans, value);
        }

        public bool EmailNotificationsEnabled
        {
            get => emailNotificationsEnabled;
            set => SetPropertyValue(ref emailNotificationsEnabled, value);
        }

        public MessageTemplatesViewModel PlayerApprovedViewModel
        {
            get => playerApprovedViewModel;
            private set => SetPropertyValue(ref playerApprovedViewModel, value);
        }

        public bool FailedTemplatesEnabled
        {
            get => failedTemplatesEnabled;
            set => SetPropertyValue(ref failedTemplatesEnabled, value);
        }
        
        public MessageTemplatesViewModel PlayerFailedViewModel
        {
            get => playerFailedViewModel;
            private set => SetPropertyValue(ref playerFailedViewModel, value);
        }

        /// <summary>
        /// Name Alpha with TypeName Beta gives true; renaming back to Beta gives false. CustomName
        /// is not saved, only Name.
        /// </summary>
        private void CheckNames() => CustomName = Name != TypeName;

        private void OnLoadCompleted(bool isLoaded)
        {
            // A failed load leaves every property as it was.
            if (!isLoaded)
                return;

            var settings = bean.Settings;
            
            UploadImageViewModel.Image = settings.Logo;
            // CheckNames after Name alone may compare against the previous TypeName. Setting
            // TypeName next repeats the comparison whenever TypeName changes.
            Name = settings.PaymentSystemName;
            TypeName = settings.PaymentSystemTypeName;
            IsEnabled = settings.Enabled;
            DepositsAreSupported = settings.DepositsAreSupported;
            WithdrawalsAreSupported = settings.WithdrawalsAreSupported;
            // Rebuilding the face list also gives the faces a fresh shared messenger, separate
            // from any earlier load.
            FaceSettingsViewModelList = FaceSettingsViewModel.Create(settings.FaceSettingsList);
            // First throws if FaceSettingsList is empty, so at least one face is required; the
            // first face starts out selected.
            FaceSettingsViewModel = FaceSettingsViewModelList.First();
            AvailableCurrencyCodes = new (settings.AvailableCurrencies);
            EnabledCurrencyCodes = settings.EnabledCurrencies;
            // && binds tighter than ||, so this reads: supported and (limits feature or (deposits
            // feature and fees)). For example, supported deposits without DEPOSIT_LIMITS but with
            // DEPOSITS and fees give true, while unsupported deposits always give false.
            DepositLimitsVisible = DepositsAreSupported && (DepositLimitsEnabled ||
                bean.AvailableFeatures.Contains(DEPOSITS) && TransactionFeesEnabled); 
            CashoutRequiresDeposit = settings.CashoutRequiresDeposit;
            SetPaymentMeansLimits(settings.PaymentMeansLimits);
            SetEmailNotifications(settings);
        }

        private void SetPaymentMeansLimits(BLPaymentMeansLimits limits)
        {
            // Null limits turn the section off and leave the other limit fields unchanged.
            PaymentMeansLimitsEnabled = limits != null;
            
            if (limits == null)
                return;

            PaymentMeansLimitsEnabled = true;
            ForbidToModifyPaymentMeans = limits.ForbidToModifyPaymentMeans;
            ForbidDuplicatedPaymentMeans = limits.ForbidDuplicatedPaymentMeans;
            // Zero means no maximum. A value of 5 turns the limit on with maximum 5, while 0 turns
            // it off and stores 0, matching how Save writes 0 when the limit is off.
            LimitMaximumPaymentMeans = limits.MaxPaymentMeansPerPlayer > 0;
            MaximumPaymentMeans = limits.MaxPaymentMeansPerPlayer;
        }
        
        private void SetEmailNotifications(BLPaymentSystemSettings settings)
        {
            // Templates are shown only when the settings list at least one template info and the
            // EMAIL_NOTIFICATION feature is available; otherwise the template view models are not
            // touched.
            EmailNotificationsEnabled = settings.PaymentSystemTemplatesInfos.Any() && 
                bean.AvailableFeatures.Contains(EMAIL_NOTIFICATION);
            
            if (!EmailNotificationsEnabled)
                return;
            
            var templateTypes = bean.EmailTemplateTypes;
            var viewModels = bean.MessageTemplatesViewModels;
            
            // The view models come from the bean, looked up by the bean's own template type keys.
            PlayerApprovedViewModel = viewModels[templateTypes.PlayerDepositApproved];
            FailedTemplatesEnabled = settings.FailedDepositEmailTemplatesAreSupported;

            // The failed-deposit template is picked only when the settings support it; otherwise
            // PlayerFailedViewModel keeps its previous value.
            if (FailedTemplatesEnabled)
                PlayerFailedViewModel = viewModels[templateTypes.PlayerDepositFailed];
        }

        /// <summary>
        /// There are only two rules: a null or empty currency selection, and a maximum of exactly
        /// zero while LimitMaximumPaymentMeans is on. Any other property yields no errors.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(EnabledCurrencyCodes) when EnabledCurrencyCodes == null || EnabledCurrencyCodes.Count == 0:
                    yield return new ("At least one currency must be selected");
                    break;
                case nameof(MaximumPaymentMeans) when LimitMaximumPaymentMeans && MaximumPaymentMeans == 0:
                    yield return new (Resources.VALUE_MUST_BE_POSITIVE);
                    break;
            }
        }

        /// <summary>
        /// Copies the edited values into the Settings object loaded earlier and returns an already
        /// completed task. bean.Save is called directly, and its outcome arrives through
        /// OnSaveCompleted.
        /// </summary>
        protected override Task Save()
        {
            var settings = bean.Settings;
            settings.Logo = UploadImageViewModel.Image;
            settings.PaymentSystemName = Name;
            settings.Enabled = IsEnabled;
            settings.EnabledCurrencies = EnabledCurrencyCodes;
            settings.CashoutRequiresDeposit = CashoutRequiresDeposit;

            // Each face writes its own flags and property values into its wrapped face settings.
            foreach (FaceSettingsViewModel faceViewModel in FaceSettingsViewModelList)
            {
                faceViewModel.SaveSettings();
            }

            // Limits are written only while the section is on, into the settings' existing
            // PaymentMeansLimits object; when the section is off, that object is left unchanged.
            if (PaymentMeansLimitsEnabled)
            {
                BLPaymentMeansLimits limits = settings.PaymentMeansLimits;
                limits.ForbidToModifyPaymentMeans = ForbidToModifyPaymentMeans;
                limits.ForbidDuplicatedPaymentMeans = ForbidDuplicatedPaymentMeans;
                // Off writes 0, the same value SetPaymentMeansLimits reads as no maximum.
                limits.MaxPaymentMeansPerPlayer = LimitMaximumPaymentMeans ? MaximumPaymentMeans : 0;
            }

            bean.Save();
            
            return Task.CompletedTask;
        }
    }
}
