/*
 * Loads and edits the Iovation fraud-check settings held in a BLIovationSettings object, exposing
 * each value as a bindable property. Load copies the settings into properties and fills the
 * denial-result choices and caching rows from server dictionaries. Save turns the properties back
 * into a BLIovationSettingsArgs, sends it through the IovationSettingsService, and passes the
 * result flag to OnSave and to the service's report update. Load must run before Save, since Save
 * reads CachingSettingsList, which only Load fills.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings
{
    internal class IovationSettingsViewModel : AsyncSaveViewModel, ILoadViewModel
    {
        /// <summary>
        /// Source of the values shown by Load; it is only read here, and Save sends new values
        /// through the service instead of writing to this object.
        /// </summary>
        private readonly BLIovationSettings settings;
        private readonly IovationSettingsService service;

        private bool enabled;
        private string url;
        private string subscriberId;
        private string subscriberAccount;
        private string businessRule;
        private string subscriberPasscode;
        private ObservableCollection<GuidItemViewModel> possibleDenialItems;
        /// <summary>
        /// Holds the chosen denial results as BLBaseGUID items, while PossibleDenialItems holds the
        /// choices that are offered.
        /// </summary>
        private IReadOnlyList<BLBaseGUID> selectedDenialResultsItem;
        private ObservableCollection<CachingSettingsViewModel> cachingSettingsList;

        public IovationSettingsViewModel(BLIovationSettings settings, IovationSettingsService service)
        {
            this.settings = settings;
            this.service = service;
        }

        public bool Enabled
        {
            get => enabled;
            set => SetPropertyValue(ref enabled, value);
        }

        public string URL
        {
            get => url;
            set => SetPropertyValue(ref url, value);
        }

        public string SubscriberId
        {
            get => subscriberId;
            set => SetPropertyValue(ref subscriberId, value);
        }

        public string SubscriberAccount
        {
            get => subscriberAccount;
            set => SetPropertyValue(ref subscriberAccount, value);
        }

        public string SubscriberPasscode
        {
            get => subscriberPasscode;
            set => SetPropertyValue(ref subscriberPasscode, value);
        }

        public string BusinessRule
        {
            get => businessRule;
            set => SetPropertyValue(ref businessRule, value);
        }

        public IReadOnlyList<BLBaseGUID> SelectedDenialResultsItem
        {
            get => selectedDenialResultsItem;
            set => SetPropertyValue(ref selectedDenialResultsItem, value);
        }

        public ObservableCollection<GuidItemViewModel> PossibleDenialItems
        {
            get => possibleDenialItems;
            set => SetPropertyValue(ref possibleDenialItems, value);
        }

        public ObservableCollection<CachingSettingsViewModel> CachingSettingsList
        {
            get => cachingSettingsList;
            set => SetPropertyValue(ref cachingSettingsList, value);
        }

        /// <summary>
        /// Each property setter goes through SetPropertyValue, so every assignment here uses the
        /// same change path as an edit made through a binding.
        /// </summary>
        public void Load()
        {
            BusinessRule = settings.RulesetName;
            Enabled = settings.CheckEnabled;
            URL = settings.URL;
            SubscriberId = settings.SubsriberId;
            SubscriberAccount = settings.SubsriberAccount;
            SubscriberPasscode = settings.SubscriberPassword;
            BusinessRule = settings.BuisnessRule;
            SelectedDenialResultsItem = new ObservableCollection<BLBaseGUID>(settings.DenialResults);

            // Denial-result choices are read from a dictionary for the settings' own server, so
            // the list can differ between servers.
            var denialResultsDictionary = AllDictionaries.Instance.GetDictionary("DYID_IOVATION_CHECK_DENIAL_RESULT_TYPES", settings.Server);

            PossibleDenialItems = ComboUtils.GetGuidItemViewModels(denialResultsDictionary);

            var cachingSettings = settings.CachingSettings.Select(CachingSettingsSelector);
            CachingSettingsList = new ObservableCollection<CachingSettingsViewModel>(cachingSettings);
        }

        /// <summary>
        /// Maps one stored caching entry to a row, converting its expiration to whole minutes with
        /// an int cast, so 90.5 minutes becomes 90, and taking the display name from the
        /// result-type dictionary keyed by ResultType.
        /// </summary>
        private CachingSettingsViewModel CachingSettingsSelector(IovationCachingSettings iovationCachingSettings)
        {
            var name = AllDictionaries.Instance.GetDictionary("DYID_IOVATION_CHECK_RESULT_TYPE", settings.Server);
            return new CachingSettingsViewModel(iovationCachingSettings.Enabled, (int)iovationCachingSettings.Expiration.TotalMinutes, iovationCachingSettings.ResultType, name[iovationCachingSettings.ResultType]);
        }

        /// <summary>
        /// Collects the current property values into update arguments and awaits the service call;
        /// a null SelectedDenialResultsItem is sent as a null array.
        /// </summary>
        protected override async Task Save()
        {
            var args = new BLIovationSettingsArgs
            {
                RulesetName = BusinessRule,
                Enable = Enabled,
                URL = URL,
                SubscriberId = SubscriberId,
                SubscriberAccount = SubscriberAccount,
                SubscriberPasscode = SubscriberPasscode,
                SelectedDenialResults = SelectedDenialResultsItem?.ToArray(),
                IovationCachingSettings = CachingSettingsList.Select(IovationCachingSettingsSelector).ToArray(),
            };

            OnExecuteCompleted((await service.UpdateIovationSettings(args)).IsLoaded);
        }

        /// <summary>
        /// Reverses CachingSettingsSelector: the minute count becomes a TimeSpan again, so a row
        /// with CacheTime 90 saves a 90-minute expiration.
        /// </summary>
        private IovationCachingSettings IovationCachingSettingsSelector(CachingSettingsViewModel viewModel)
        {
            return new IovationCachingSettings(viewModel.CacheEnabled, TimeSpan.FromMinutes(viewModel.CacheTime), viewModel.CacheTypeId);
        }

        /// <summary>
        /// Reports the save outcome to the base class first, then asks the service to update the
        /// report with the same flag; subclasses may override this to change that handling.
        /// </summary>
        protected virtual void OnExecuteCompleted(bool isLoaded)
        {
            OnSave(isLoaded);
            service.UpdateReport(isLoaded);
        }
    }
}
