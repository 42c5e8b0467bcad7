/*
 * View model for the dialog that edits one casino game's settings. Load fetches the game by id
 * through the repository and applies the result only if the call succeeded. Applying it fills the
 * name, image, category and face, plus one CasinoParametersViewModel per wallet whenever some
 * wallet has editable parameters. Save collects the edited groups and sends id, image and
 * parameters through the repository, then passes the result to OnSave. Load has to finish before
 * Save, or ParametersByCurrency is still the empty collection made in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View
{
    internal class CasinoGameSettingsViewModel : GameSettingsViewModel, IAsyncLoadViewModel
    {
        private readonly BLBaseGUID id;
        private readonly CasinoGamesSettingsRepository repository;
        /// <summary>
        /// Wallet to preselect after loading; null means the first wallet in the list.
        /// </summary>
        private readonly BLBaseGUID selectedWallet;
        private bool parametersVisible;
        private string category;
        private string faces;
        private string currency;
        private ObservableCollection<CasinoParametersViewModel> parametersByCurrency;
        private CasinoParametersViewModel selectedCurrency;

        public CasinoGameSettingsViewModel(BLBaseGUID id, CasinoGamesSettingsRepository repository, SessionContext context, BLBaseGUID selectedWallet)
            : base(OperationType.Edit, WebDocPages.DOCS_URL_CASINO_GAMES_MANAGEMENT_IN_SM, context)
        {
            this.id = id;
            this.repository = repository;
            this.selectedWallet = selectedWallet;
            ParametersVisible = true;
            ParametersByCurrency = new ObservableCollection<CasinoParametersViewModel>();
        }

        public CasinoParametersViewModel SelectedCurrency
        {
            get => selectedCurrency;
            set => SetPropertyValue(ref selectedCurrency, value);
        }

        public ObservableCollection<CasinoParametersViewModel> ParametersByCurrency
        {
            get => parametersByCurrency;
            set => SetPropertyValue(ref parametersByCurrency, value);
        }

        public bool ParametersVisible
        {
            get => parametersVisible;
            set => SetPropertyValue(ref parametersVisible, value);
        }

        public string Category
        {
            get => category;
            set => SetPropertyValue(ref category, value);
        }

        public string Faces
        {
            get => faces;
            set => SetPropertyValue(ref faces, value);
        }

        public string Currency
        {
            get => currency;
            set => SetPropertyValue(ref currency, value);
        }

        public async Task Load()
        {
            CallResult<CasinoGameSettings> settingsResult = await repository.GetCasinoGameSettings(id);
            if (settingsResult.IsLoaded)
            {
                SetSettings(settingsResult.Value);
            }
        }

        private void SetSettings(CasinoGameSettings settings)
        {
            SetSettings(settings.Name, settings.Image, true);

            Category = settings.Category;
            // A null face is shown as "General".
            Faces = settings.Face ?? "General";
            // The editor is shown only if at least one wallet group has any parameter set.
            ParametersVisible = settings.Parameters.Any(param => param.HasAnyParams());
            if (ParametersVisible)
            {
                var curVMs = settings.Parameters.Select(param => new CasinoParametersViewModel(param));
                ParametersByCurrency = new ObservableCollection<CasinoParametersViewModel>(curVMs);
                // ParametersByCurrency is not empty here because Any succeeded above. First with a
                // predicate still throws if no group matches selectedWallet.
                SelectedCurrency = selectedWallet == null ? ParametersByCurrency.First() : ParametersByCurrency.First(item => Equals(item.WalletType, selectedWallet));
            }
            else
            {
                // With no editable parameters only the currencies are shown, for example "EUR,
                // USD".
                Currency = string.Join(", ", settings.Parameters.Select(param => param.CurrencyCode));
            }
        }

        protected override async Task Save()
        {
            var parameters = ParametersByCurrency.Select(param => param.GetParameters()).ToList();

            // If the parameters were hidden, the list is still the constructor's empty collection,
            // so an empty parameter list is sent.
            var settings = new CasinoGameSettings(id, GetImageToSave(), parameters);
            OnSave(await repository.SetCasinoGameSettings(settings));
        }
    }
}
