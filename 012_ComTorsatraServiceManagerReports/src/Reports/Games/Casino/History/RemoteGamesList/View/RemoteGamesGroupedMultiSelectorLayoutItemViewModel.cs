/*
 * Layout-item view model that binds a RemoteAndExternalGamesFilter value to a grouped
 * multi-selector. Load fetches the games from the repository into the value. Init passes the
 * value's game dictionary and selection to the selector, and Update copies the selector's keys
 * back into the value. Each change the user makes is reported together with the selection captured
 * at Init.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList.View
{
    internal class RemoteGamesGroupedMultiSelectorLayoutItemViewModel : ValueLayoutItemValueViewModel<RemoteAndExternalGamesFilter>, IAsyncLoadItemValueViewModel
    {
        private readonly RemoteGamesRepository repository;

        /// <summary>
        /// Selection captured at Init and passed with every change as the reference value.
        /// </summary>
        private IReadOnlyList<RemoteGameItem> initialSelectedItems;

        public RemoteGamesGroupedMultiSelectorLayoutItemViewModel(RemoteGamesRepository repository)
        {
            this.repository = repository;
            GroupedMultiSelectorViewModel = new RemoteGamesGroupedMultiSelectorViewModel();
            // Subscribed once in the constructor, for the whole lifetime of this view model.
            GroupedMultiSelectorViewModel.SelectedItemsChanged += OnSelectedItemsChanged;
        }

        public RemoteGamesGroupedMultiSelectorViewModel GroupedMultiSelectorViewModel { get; }

        protected override void Update(RemoteAndExternalGamesFilter value)
        {
            value.SelectedItems = GroupedMultiSelectorViewModel.SelectedKeys;
        }

        protected override void Init(RemoteAndExternalGamesFilter value)
        {
            GroupedMultiSelectorViewModel.SetGames(value.Dictionary);
            initialSelectedItems = value.SelectedItems;
            GroupedMultiSelectorViewModel.SelectedKeys = initialSelectedItems;
        }
        
        private void OnSelectedItemsChanged(IReadOnlyList<RemoteGameItem> selectedItems)
        {
            RaiseValueChangedEvent(selectedItems, initialSelectedItems);
        }
        
        async Task<bool> IAsyncLoadItemValueViewModel.Load()
        {
            var result = await repository.GetExternalRemoteGamesForFilter();
            // When the load fails, Value is left untouched and false is returned.
            if (!result.IsLoaded)
            {
                return false;
            }
            Value.Init(result.Value);
            return true;
        }
    }
}
