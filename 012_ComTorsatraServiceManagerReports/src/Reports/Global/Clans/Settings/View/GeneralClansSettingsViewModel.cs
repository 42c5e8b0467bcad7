/*
 * Backs the general clan settings editor. Load pulls the current values through the service into
 * bindable properties, and Save builds a GeneralClansSettings from the backing fields and reports
 * the service's success flag through OnSave. Whether the balance input is visible is fixed when
 * the view model is constructed.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings.View
{
    class GeneralClansSettingsViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private readonly GeneralClansSettingsService service;
        private bool enableClans;
        private bool newClanMembersApproval;
        private bool gamesEnabled;
        private decimal initialClanBalance;

        public GeneralClansSettingsViewModel(GeneralClansSettingsService service)
        {
            this.service = service;

            this.OpenDocCommand = new DelegateCommand(OpenDoc);
            // The balance input is shown only when the TELTARIX_SPECIFIC feature is on, but its
            // value is sent on save either way.
            this.IsBalanceVisible = service.TeltaRix;
        }

        public ICommand OpenDocCommand { get; }

        public bool EnableClans
        {
            get => this.enableClans;
            set => this.SetPropertyValue(ref enableClans, value);
        }

        public bool NewClanMembersApproval
        {
            get => this.newClanMembersApproval;
            set => this.SetPropertyValue(ref this.newClanMembersApproval, value);
        }

        public bool GamesEnabled
        {
            get => this.gamesEnabled;
            set => this.SetPropertyValue(ref this.gamesEnabled, value);
        }

        public bool IsBalanceVisible { get; }

        public decimal InitialClanBalance
        {
            get => this.initialClanBalance;
            set => this.SetPropertyValue(ref initialClanBalance, value);
        }
        
        /// <summary>
        /// If loading fails, it returns early, so the fields keep their defaults: false for the
        /// flags and 0 for the balance. Values are assigned through the property setters rather
        /// than the backing fields.
        /// </summary>
        public async Task Load()
        {
            var callResult = await service.LoadSettings();

            if (!callResult.IsLoaded)
                return;

            var settings = callResult.Value;

            this.EnableClans = settings.EnableClans;
            this.NewClanMembersApproval = settings.NewClanMembersApproval;
            this.GamesEnabled = settings.GamesEnabled;
            this.InitialClanBalance = settings.InitialClanBalance;
        }

        /// <summary>
        /// The initial balance is included in the save even when the balance input is hidden.
        /// Whatever Load put there, or 0 if loading failed, is sent back to the server.
        /// </summary>
        protected override async Task Save()
        {
            var settings = new GeneralClansSettings
            {
                EnableClans = enableClans,
                NewClanMembersApproval = newClanMembersApproval,
                GamesEnabled = gamesEnabled,
                InitialClanBalance = initialClanBalance
            };

            OnSave(await service.SaveSettings(settings));
        }

        private static void OpenDoc()
        {
        }
    }
}
