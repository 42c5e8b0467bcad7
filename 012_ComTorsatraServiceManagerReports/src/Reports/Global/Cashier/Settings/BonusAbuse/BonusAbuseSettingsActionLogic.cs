/*
 * Opens the bonus reward settings window. The constructor builds the service and gathers the
 * lookup data the view model needs, once: the dictionary of automatic action periods, feature
 * flags for locked bonuses, casino, remote games and poker-like games, and a documentation page
 * URL built from the server address. Call shows the window first and then starts loading without
 * waiting, so the window appears before the settings arrive.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.ViewModel;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse {
    internal class BonusAbuseSettingsActionLogic {
        private readonly BonusAbuseService service;
        private readonly BonusRewardSettingsData data;

        public BonusAbuseSettingsActionLogic(IServer server, IReportContext reportContext) {
            service = new BonusAbuseService(server, reportContext);
            var rewardsFeatures = FeatureManager.Instance;
            data = new BonusRewardSettingsData {
                Periods = AllDictionaries.Instance.GetDictionary("DYID_RANDOM_PRIZE_AUTOMATIC_ACTION_PERIOD", server),
                LockedBonusesFeatureEnabled = rewardsFeatures.HasFeature(new Feature(FeatureKeys.LOCKED_BONUSES), server),
                CasinoFeatureEnabled = rewardsFeatures.HasFeature(new Feature(FeatureKeys.CASINO_BASE), server),
                RemoteGamesFeatureEnabled = rewardsFeatures.HasFeature(new Feature(FeatureKeys.REMOTE_GAMES_BASE), server),
                PokerFeatureEnabled = rewardsFeatures.HasFeatures(FeaturesSet.Or(
                    new Feature(FeatureKeys.POKER_BASE),
                    new Feature(FeatureKeys.CHINESE_POKER_BASE),
                    new Feature(FeatureKeys.RUMMY_BASE)), server),
                WebDocPageUrl = new WebDocPageUrl(server.Url)
            };
        }

        public void Call() {
            var bonusAbuseViewModel = new BonusRewardSettingsViewModel(service, data);
            var window = new BonusRewardSettingsWindow(bonusAbuseViewModel);
            window.Show();
            // Not awaited. LoadAsync handles its own errors because an async void method cannot
            // pass exceptions back to its caller.
            LoadAsync(bonusAbuseViewModel);
        }

        private async void LoadAsync(BonusRewardSettingsViewModel bonusAbuseViewModel) {
            try {
                await bonusAbuseViewModel.Load();
            }
            catch (System.Exception e) {
                // Any failure while loading is shown through the shared error handler instead of
                // escaping from the async void method.
                MessageHelper.ProcessError(e);
            }
        }
    }
}
