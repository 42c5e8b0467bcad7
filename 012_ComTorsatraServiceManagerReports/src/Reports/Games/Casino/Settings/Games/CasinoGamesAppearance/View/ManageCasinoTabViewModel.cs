/*
 * Drives the window for managing casino tabs of one face. Load fetches the list config for Face
 * and hands it to the tab list, and Save sends the tab list's result back for the same Face. Save
 * relies on a successful Load, because GetAppearances needs the banners tab that SetData sets up.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    internal class ManageCasinoTabViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private readonly CasinoGameAppearancesRepository gameAppearancesRepository;
        private string face;

        public ManageCasinoTabViewModel(string face, 
            CasinoTabContent selectedTab,
            SessionContext context,
            CasinoGameAppearancesRepository gameAppearancesRepository,
            GameSettingsViewModelFactory gameSettingsViewModelFactory)
        {
            this.gameAppearancesRepository = gameAppearancesRepository;
            Face = face;

            CasinoTabsListViewModel = new CasinoTabsListViewModel(
                selectedTab, 
                context, 
                gameSettingsViewModelFactory,
                gameAppearancesRepository
                );

            OpenHelpCommand = new DelegateCommand(() =>
            {
                // Opens the casino appearance help page using the session's documentation base
                // URL.
                WebDocPages.DOCS_URL_CASINO_APPEARANCE.Open(context.WebDocPageUrl);
            });
        }

        public ICommand OpenHelpCommand { get; }

        public string Face
        {
            get => face;
            set => SetPropertyValue(ref face, value);
        }

        public CasinoTabsListViewModel CasinoTabsListViewModel { get; }

        public async Task Load()
        {
            IsLoading = true;

            var result = await gameAppearancesRepository.GetGameClientAppearanceListConfig(Face);

            // When the result is not loaded, the tab list gets no data and IsLoading is left at
            // true.
            if (result.IsLoaded)
            {
                CasinoTabsListViewModel.SetData(result.Value);

                IsLoading = false;
            }
        }

        protected override async Task Save()
        {
            // The result of the save call is passed to OnSave.
            OnSave(await gameAppearancesRepository.SetGameClientAppearanceListConfig(CasinoTabsListViewModel.GetAppearances(), Face));
        }
    }
}
