/*
 * Backs the create-statistics window. Load fills the metric and step choices, initializes the
 * dimension picker, and selects the first metric and step. It then awaits the filtered access
 * areas for the filter picker. Setting SelectedMetric forwards the metric to the dimension picker,
 * so the required currency dimension is added as soon as such a metric is chosen. Save gathers the
 * name, metric, step, dimensions and filter into BLPlayerStatisticsSettingsArgs and reports the
 * outcome through OnSave using the result's IsLoaded flag. Name validation rejects an empty name
 * and each invalid character it contains.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.CreateStatistics.ComboBoxWithDisabledItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.CreateStatistics
{
    

    internal class CreateStatisticsViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private readonly PlayerStatisticsService service;

        private string name;
        private BLBaseGUID selectedStep;
        private BLBaseGUID selectedMetric;
        private List<KeyValuePair<BLBaseGUID, string>> stepItems;
        private List<KeyValuePair<BLBaseGUID, string>> metricItems;
        private AccessRuleSingleSelectionViewModel filterRuleViewModel;
        private ComboBoxWithDisabledItemViewModel comboBoxViewModel;

        

        public ICommand OpenDocLinkCommand { get; }


        public CreateStatisticsViewModel(PlayerStatisticsService service)
        {
            this.service = service;
            // Created in the constructor rather than in Load, because the SelectedMetric setter
            // calls into it.
            ComboBoxViewModel = new ComboBoxWithDisabledItemViewModel(service);
            OpenDocLinkCommand = new DelegateCommand(OpenDoc);
        }

        public string Name
        {
            get => name;
            set => SetPropertyValue(ref name, value);
        }

        public BLBaseGUID SelectedMetric
        {
            get => selectedMetric;
            set
            {
                SetPropertyValue(ref selectedMetric, value);
                // Runs on every assignment, changed or not. This is harmless because the handler
                // checks Contains before adding the currency dimension.
                ComboBoxViewModel.OnSelectedContextChanged(selectedMetric);
            }
        }

        public BLBaseGUID SelectedStep
        {
            get => selectedStep;
            set => SetPropertyValue(ref selectedStep, value);
        }

        public ComboBoxWithDisabledItemViewModel ComboBoxViewModel
        {
            get => comboBoxViewModel;
            private set => SetPropertyValue(ref comboBoxViewModel, value);
        }

        public List<KeyValuePair<BLBaseGUID, string>> MetricItems
        {
            get => metricItems;
            private set => SetPropertyValue(ref metricItems, value);
        }

        public List<KeyValuePair<BLBaseGUID, string>> StepItems
        {
            get => stepItems;
            private set => SetPropertyValue(ref stepItems, value);
        }

        public AccessRuleSingleSelectionViewModel FilterRuleViewModel
        {
            get => filterRuleViewModel;
            private set => SetPropertyValue(ref filterRuleViewModel, value);
        }


        public async Task Load()
        {
            MetricItems = service.MetricDictionary.ToList();
            StepItems = service.StepDictionary.ToList();
            // Called through the field. The picker's Items are filled before the first metric is
            // selected below.
            comboBoxViewModel.Init();
            // Both dictionaries must be non-empty, because First() throws on an empty list. The
            // first entry of each becomes the default choice.
            SelectedMetric = MetricItems.First().Key;
            SelectedStep = StepItems.First().Key;
            // AllowNullItem = true permits leaving the filter unselected.
            FilterRuleViewModel = new AccessRuleSingleSelectionViewModel(service.NavigationService, null) { AllowNullItem = true};
            // The metric, step and dimension choices are already set before this await.
            DictionaryServiceResult<BLAccessRuleItem> accessRules = await service.GetStatisticsDataFilteredAccessAreas();
            FillFilterItem(accessRules);
        }

        /// <summary>
        /// When the fetch did not load, Items is given an empty collection, so the filter picker
        /// shows no choices instead of keeping stale or null data.
        /// </summary>
        private void FillFilterItem(DictionaryServiceResult<BLAccessRuleItem> accessRules)
        {
            if (accessRules.IsLoaded)
            {
                FilterRuleViewModel.SetData(accessRules.Objects);
                return;
            }

            FilterRuleViewModel.Items = new ();
        }

        protected override async Task Save()
        {
            var statistics = new BLPlayerStatisticsSettingsArgs
                             {
                                 Name = Name,
                                 Metric = SelectedMetric,
                                 Step = SelectedStep,
                                 Dimensions = comboBoxViewModel.SelectedItems,
                                 Filter = FilterRuleViewModel.SelectedKey,
                             };

            // The save counts as successful exactly when the create call's result reports
            // IsLoaded.
            OnSave((await service.CreatePlayerStatistics(statistics)).IsLoaded);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if(propertyName == nameof(Name))
            {
                if(string.IsNullOrEmpty(Name))
                {
                    yield return new ValidationError("Name can't be empty.", false);
                }
                else
                {
                    // Yields one error per invalid character found. For example, a name containing
                    // two different invalid characters produces two errors.
                    foreach(var charValue in service.InvalidChars)
                    {
                        if(Name.Contains(charValue))
                            yield return new ValidationError($"Name can't contain char '{charValue}'.", false);
                    }
                }
            }
        }

        

        private void OpenDoc()
        {
            // Opens the create-statistics documentation page relative to the service's
            // WebDocPageUrl.
            WebDocPages.DOCS_URL_CREATE_STATISTICS.Open(service.WebDocPageUrl);
        }
    }
}
