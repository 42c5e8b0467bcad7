/*
 * Builds and edits the ordered list of casino tabs for one appearance configuration, with the
 * table banners tab as a fixed extra entry. SetData must run first: it fills the list, keeps the
 * banners tab in its own one-item collection and picks the starting selection. InsertItem and
 * GetAppearances both call Single on that collection, so they throw if SetData has not run. The
 * banners tab is one object held in both collections, and GetAppearances tells it apart from the
 * ordinary tabs by reference when it splits them back into a config.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    internal class CasinoTabsListViewModel : SingleSelectionViewModel<TabSettingsViewModel>
    {
        /// <summary>
        /// Tab the window was opened for; its Type and Caption decide the initial selection in
        /// SetData.
        /// </summary>
        private readonly CasinoTabContent selectedTab;
        private readonly SessionContext context;

        private readonly GameSettingsViewModelFactory gameSettingsViewModelFactory;
        private readonly CasinoGameAppearancesRepository gameAppearancesRepository;
        /// <summary>
        /// Holds exactly the banners tab instance that is also in Items; GetAppearances depends on
        /// that shared identity.
        /// </summary>
        private ObservableCollection<TabSettingsViewModel> tableBannersFixedTab;

        public CasinoTabsListViewModel(CasinoTabContent selectedTab, 
            SessionContext context, 
            GameSettingsViewModelFactory gameSettingsViewModelFactory,
            CasinoGameAppearancesRepository gameAppearancesRepository)
        {
            this.selectedTab = selectedTab;
            this.context = context;
            this.gameSettingsViewModelFactory = gameSettingsViewModelFactory;
            this.gameAppearancesRepository = gameAppearancesRepository;

            InsertItemCommand = new DelegateCommand(InsertItem);
        }

        public ObservableCollection<TabSettingsViewModel> TableBannersFixedTab
        {
            get => tableBannersFixedTab;
            set => SetPropertyValue(ref tableBannersFixedTab, value);
        }

        public ICommand InsertItemCommand { get; set; }

        public void SetData(CasinoGameAppearanceListConfig casinoGamesAppearance)
        {
            var tableBannersTab = TabSettingsViewModel.CreateTableBannersTab(gameAppearancesRepository, gameSettingsViewModelFactory, context, casinoGamesAppearance.TableBanners);

            TableBannersFixedTab = new ObservableCollection<TabSettingsViewModel>() { tableBannersTab };

            var items = casinoGamesAppearance.CasinoTabs.Select(item => TabSettingsViewModel.CreateTab(gameAppearancesRepository, gameSettingsViewModelFactory, context, item)).ToList();

            // The banners tab goes last in the list, after every casino tab from the config.
            items.Add(tableBannersTab);

            AddItems(items);

            // TableBanners opens on the banners tab; otherwise the first tab whose
            // default-language header text equals the caption is chosen, or null if none matches.
            SelectedItem = selectedTab.Type == GameClientAppearanceGamesListType.TableBanners ? 
                tableBannersTab : 
                items.FirstOrDefault(item => item.TabHeaders.DefaultLanguageLocalizedContentViewModel.Text == selectedTab.Caption);
        }

        private void InsertItem()
        {
            var newItem = TabSettingsViewModel.CreateNewTab(gameAppearancesRepository, gameSettingsViewModelFactory, context);

            var items = Items.ToList();

            // Single throws unless SetData has stored exactly one banners tab.
            var tableBannersTab = TableBannersFixedTab.Single();

            // With more than one item and the banners tab present, the anchor comes from PrevItem
            // on the banners tab; otherwise the last item is the anchor.
            var insertAfterItem = items.Count > 1 && items.Contains(tableBannersTab) ? 
                items.PrevItem(tableBannersTab) : 
                items.Last();

            items.Insert(insertAfterItem, newItem);

            // The whole rebuilt list, not just the new tab, is passed to AddItems.
            AddItems(items);

            SelectedItem = newItem;
        }

        public CasinoGameAppearanceListConfig GetAppearances()
        {
            var banner = TableBannersFixedTab.Single();

            return new CasinoGameAppearanceListConfig(
                Items.Where(tab => !ReferenceEquals(tab, banner)).Select(tab => tab.GameClientAppearancesGamesList()).ToList(),
                banner.GameClientAppearancesGamesList());
        }
    }
}
