/*
 * Top-level view model for the bonus reward settings window, built from the random prize section
 * and the bonus abuse game section over shared data. Load fetches the settings from the service
 * and fills both sections. Save collects them back into one BonusRewardSettings and sends it. The
 * game section is filled and saved only when the locked bonuses feature is enabled.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.ViewModel
{
    using System.Threading.Tasks;

    using UIComponents.WPF;

    internal class BonusRewardSettingsViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private readonly BonusAbuseService service;

        public BonusRewardSettingsViewModel(BonusAbuseService service, BonusRewardSettingsData data)
        {
            this.service = service;

            this.RandomPrizeSettingsViewModel = new RandomPrizeSettingsViewModel(data);
            this.BonusAbuseGameSettingsViewModel = new BonusAbuseGameSettingsViewModel(data);
            this.BonusAbuseFeatureEnabled = data.LockedBonusesFeatureEnabled;
        }

        public RandomPrizeSettingsViewModel RandomPrizeSettingsViewModel { get; }
        public bool BonusAbuseFeatureEnabled { get; }
        public BonusAbuseGameSettingsViewModel BonusAbuseGameSettingsViewModel { get; }

        /// <summary>
        /// If the result is not loaded, the sections keep their current values and IsLoading is
        /// still cleared.
        /// </summary>
        public async Task Load()
        {
            this.IsLoading = true;
            var result = await this.service.GetBonusSettings();

            if (result.IsLoaded)
            {
                this.RandomPrizeSettingsViewModel.SetSettings(result.Value.RandomPrizeSettings);

                if (this.BonusAbuseFeatureEnabled)
                {
                    this.BonusAbuseGameSettingsViewModel.SetData(result.Value.BonusAbuseGameSettings);
                }
            }

            this.IsLoading = false;
        }

        protected override async Task Save()
        {
            var randomPrizeSettings = this.RandomPrizeSettingsViewModel.GetSettings();

            // With the feature off, null is sent in place of the game list.
            var bonusSettings = this.BonusAbuseFeatureEnabled ? this.BonusAbuseGameSettingsViewModel.GetGameSettings() : null;

            var settings = new BonusRewardSettings(randomPrizeSettings, bonusSettings);

            this.OnSave(await this.service.Save(settings));
        }
    }
}
