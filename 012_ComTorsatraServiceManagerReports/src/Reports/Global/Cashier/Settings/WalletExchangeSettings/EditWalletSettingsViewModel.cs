/*
 * View model of the wallet settings window. It loads the editable settings through
 * WalletSettingsService, spreads them over one flag and two child reset-settings view models, and
 * writes them back on save. Visibility flags from the service's feature checks decide which
 * children are filled, validated and copied back; hidden wallets keep the values loaded from the
 * server. Any change to the flag or to a child recomputes SaveEnabled from the errors of the
 * visible children. Load must finish before Save, because Save writes into the object Load
 * fetched.
 */
using System;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    internal class EditWalletSettingsViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private readonly WalletSettingsService service;
        private bool allowWalletExchanges;
        private BLWalletSettingsEditable walletSettings;
        private bool cashWalletVisible;
        private bool tokenWalletVisible;
        private bool playMoneyWalletVisible;

        public EditWalletSettingsViewModel(WalletSettingsService service)
        {
            this.service = service;
            // Feature flags are read once here and fixed for the lifetime of the view model.
            CashWalletVisible = service.CashEnabled;
            TokenWalletVisible = service.TokensEnabled;
            PlayMoneyWalletVisible = service.PlaymoneyEnabled;
			TokenWalletViewModel = new WalletResetSettingsViewModel(service);
            PlayMoneyWalletViewModel = new WalletResetSettingsViewModel(service);
            // Both children report edits through one handler, so either can enable or disable
            // saving.
            TokenWalletViewModel.ValueChanged += OnWalletResetSettingsChanged;
            PlayMoneyWalletViewModel.ValueChanged += OnWalletResetSettingsChanged;
        }

        public WalletResetSettingsViewModel TokenWalletViewModel { get; set; }
        public WalletResetSettingsViewModel PlayMoneyWalletViewModel { get; set; }

        public bool CashWalletVisible
        {
	        get => cashWalletVisible;
	        set => SetPropertyValue(ref cashWalletVisible, value);
        }

        public bool TokenWalletVisible
        {
	        get => tokenWalletVisible;
	        set => SetPropertyValue(ref tokenWalletVisible, value);
        }

        public bool PlayMoneyWalletVisible
        {
	        get => playMoneyWalletVisible;
	        set => SetPropertyValue(ref playMoneyWalletVisible, value);
        }

        public bool AllowWalletExchanges
        {
            get => allowWalletExchanges;
            set
            {
                // Only a change reported by SetPropertyValue rechecks errors. This is also what
                // turns SaveEnabled back on after Load cleared it.
                if (SetPropertyValue(ref allowWalletExchanges, value))
                {
                    OnWalletResetSettingsChanged();
                }
            }
        }

        public async Task Load()
        {
            walletSettings = await service.GetWalletSettings();
            
            AllowWalletExchanges = walletSettings.AllowWalletExchanges;
            if (TokenWalletVisible)
            {
                TokenWalletViewModel.SetData(walletSettings.TokenWalletResetSettings);
            }

            if (PlayMoneyWalletVisible)
            {
                PlayMoneyWalletViewModel.SetData(walletSettings.PlayMoneyWalletResetSettings);
            }
            // The setters above raise change events that can enable saving, so clearing the flag
            // here keeps Save off until the user edits something.
            SaveEnabled = false;
        }

        protected override async Task Save()
        {
            walletSettings.AllowWalletExchanges = AllowWalletExchanges;
            if (TokenWalletVisible)
            {
	            // Only visible wallets are overwritten. A hidden wallet's loaded settings are sent
	            // back unchanged.
	            walletSettings.TokenWalletResetSettings = TokenWalletViewModel.GetWalletResetSettings();
            }

            if (PlayMoneyWalletVisible)
            {
	            walletSettings.PlayMoneyWalletResetSettings = PlayMoneyWalletViewModel.GetWalletResetSettings();
            }
            // OnSave receives whether the server accepted the settings; the service reloads the
            // report only in that case.
            OnSave(await service.SetWalletSettings(walletSettings));
        }

        private void OnWalletResetSettingsChanged()
        {
			// A hidden child's errors never block saving. For example, tokens hidden with a
			// PeriodCount error and valid play money give SaveEnabled true.
			bool hasTokenError = TokenWalletVisible && TokenWalletViewModel.HasErrors;
			bool hasPlayMoneyError = PlayMoneyWalletVisible && PlayMoneyWalletViewModel.HasErrors;
            SaveEnabled = !hasTokenError && !hasPlayMoneyError;
        }
    }
}
