/*
 * Supplies the dimension choices and the selected dimensions for the token editor. It also keeps
 * the game currency dimension selected and non-removable while the chosen metric is the rake or
 * gain/loss metric. Init fills Items from the service's dimension dictionary.
 * OnSelectedContextChanged records the metric and adds the currency dimension when needed. The
 * control calls IsRequiredItem, which reads that recorded metric, so OnSelectedContextChanged must
 * have run first. Validation rejects a null or empty selection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.CreateStatistics.ComboBoxWithDisabledItem
{
    internal class ComboBoxWithDisabledItemViewModel : BaseValidateViewModel, IViewModelWithRequiredMethodCall
    {
        private readonly PlayerStatisticsService service;
        private List<BLBaseGUID> selectedItems;
        private ObservableCollection<GuidItemViewModel> items;
        /// <summary>
        /// The last metric passed to OnSelectedContextChanged. IsRequiredItem dereferences it, so
        /// it must be set before any token removal is checked.
        /// </summary>
        private BLBaseGUID selectedContext;

        public ComboBoxWithDisabledItemViewModel(PlayerStatisticsService service)
        {
            this.service = service;
        }

        public List<BLBaseGUID> SelectedItems
        {
            get => selectedItems;
            set => SetPropertyValue(ref selectedItems, value);
        }

        public ObservableCollection<GuidItemViewModel> Items
        {
            get => items;
            private set => SetPropertyValue(ref items, value);
        }



        public void Init()
        {
            Items = ComboUtils.GetGuidItemViewModels(service.DimensionDictionary);
        }

        public void OnSelectedContextChanged(BLBaseGUID context)
        {
            selectedContext = context;
            // Switching to any other metric leaves the currency dimension selected; it only
            // becomes removable again.
            if(context.Equals(service.RakeMetric) || context.Equals(service.GainLossMetric))
            {
                if(SelectedItems == null)
                {
                    SelectedItems = new List<BLBaseGUID>{service.GameCurrencyDimension};
                }
                else
                {
                    if(!SelectedItems.Contains(service.GameCurrencyDimension))
                    {
                        // Copies the list instead of adding in place, so the property setter runs
                        // with a new list rather than the bound one being changed underneath it.
                        var addedItem = SelectedItems.ToList();
                        addedItem.Add(service.GameCurrencyDimension);
                        SelectedItems = addedItem;
                    }
                }
            }
        }

        public bool IsRequiredItem(BLBaseGUID tokenId)
        {
            // True only for the currency dimension under one of the two metrics. For example, with
            // the rake metric recorded, the currency token returns true and every other token
            // returns false.
            return (selectedContext.Equals(service.RakeMetric) || selectedContext.Equals(service.GainLossMetric)) && tokenId.Equals(service.GameCurrencyDimension);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(SelectedItems))
            {
                if (SelectedItems == null || !SelectedItems.Any())
                {
                    yield return new ValidationError("Dimensions can't be empty.", false);
                }
            }
        }
    }
}
