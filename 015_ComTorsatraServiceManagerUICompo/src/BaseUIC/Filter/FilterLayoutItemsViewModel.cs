/*
 * Layout items view model for the filter panel: it adds only one change to its base, refreshing
 * its date-time ranges whenever the time changes.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Filter
{
    public class FilterLayoutItemsViewModel : LayoutItemsViewModel
    {
        public FilterLayoutItemsViewModel(LayoutItemValueViewModelFactory layoutItemValueViewModelFactory)
            : base(layoutItemValueViewModelFactory)
        {
        }

        protected override void OnTimeChanged()
        {
            RefreshDateTimeRanges();
        }
    }
}
