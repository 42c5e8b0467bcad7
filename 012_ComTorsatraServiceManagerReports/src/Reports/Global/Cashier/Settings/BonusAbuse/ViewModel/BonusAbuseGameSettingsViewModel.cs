/*
 * Sorts bonus abuse game settings into three lists (casino, poker-like and remote), each shown by
 * its own BonusAbuseSettingViewModel. SetData splits the incoming settings by game type and gives
 * each group to its list. GetGameSettings reads the lists back and joins them into one flat list
 * for saving. Feature flags and the help page address come from the shared
 * BonusRewardSettingsData.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.ViewModel
{
    using System.Collections.Generic;
    using System.Linq;

    using DevExpress.Mvvm;

    using Com.Torsatra.ServiceManager.Reports.Common.Games;

    using Helpers;
    
    internal class BonusAbuseGameSettingsViewModel
    {
        /// <summary>
        /// Shared settings data, read for the feature flags and the documentation base address.
        /// </summary>
        private readonly BonusRewardSettingsData data;

        public BonusAbuseGameSettingsViewModel(BonusRewardSettingsData data)
        {
            this.data = data;

            this.CasinoAbuseBonusViewModel = new BonusAbuseSettingViewModel("Casino games");
            this.PokerAbuseBonusViewModel = new BonusAbuseSettingViewModel("Poker games");
            this.RemoteAbuseBonusViewModel = new BonusAbuseSettingViewModel("Remote games");

            this.OpenFantasyLandDocLinkCommand = new DelegateCommand(this.OpenFantasyLandDoc);
        }

        public bool CasinoFeatureEnabled => this.data.CasinoFeatureEnabled;
        public bool PokerFeatureEnabled => this.data.PokerFeatureEnabled;
        public bool RemoteFeatureEnabled => this.data.RemoteGamesFeatureEnabled;

        public BonusAbuseSettingViewModel CasinoAbuseBonusViewModel { get; }
        public BonusAbuseSettingViewModel PokerAbuseBonusViewModel { get; }
        public BonusAbuseSettingViewModel RemoteAbuseBonusViewModel { get; }

        public System.Windows.Input.ICommand OpenFantasyLandDocLinkCommand { get; }

        /// <summary>
        /// Poker, ChinesePoker and Rummy entries go into one poker list in that order, and settings
        /// of any other game type reach no list. Example: input [Rummy A, Poker B, Casino C] gives
        /// the poker list [B, A] and the casino list [C]. The casino and remote queries stay lazy
        /// until the child SetData enumerates them.
        /// </summary>
        public void SetData(IReadOnlyList<BonusAbuseGameSettings> bonusAbuseGameSettings)
        {
            // Casino
            var casinoBonusAbuseGameSettings = bonusAbuseGameSettings.Where(game => game.GameType == GameMetaType.Casino);

            // Poker + ChinesePoker + Rummy
            var pokerBonusAbuseGameSetting = bonusAbuseGameSettings.Where(game =>
                game.GameType == GameMetaType.Poker).ToList();
            var chinesePokerBonusAbuseGameSetting = bonusAbuseGameSettings.Where(game =>
                game.GameType == GameMetaType.ChinesePoker);
            var rummyBonusAbuseGameSetting = bonusAbuseGameSettings.Where(game => 
                game.GameType == GameMetaType.Rummy);

            // Remote
            var remoteBonusAbuseGameSettings = bonusAbuseGameSettings.Where(game => game.GameType == GameMetaType.Remote);

            // Only the poker query is turned into a list, so the other two poker-like groups can
            // be appended to it.
            pokerBonusAbuseGameSetting.AddRange(chinesePokerBonusAbuseGameSetting);
            pokerBonusAbuseGameSetting.AddRange(rummyBonusAbuseGameSetting);

            this.CasinoAbuseBonusViewModel.SetData(casinoBonusAbuseGameSettings);
            this.PokerAbuseBonusViewModel.SetData(pokerBonusAbuseGameSetting);
            this.RemoteAbuseBonusViewModel.SetData(remoteBonusAbuseGameSettings);
        }

        private void OpenFantasyLandDoc()
        {
            WebDocPages.DOCS_URL_PROMO_BONUS_RELEASE_LOCKED_BONUS.Open(this.data.WebDocPageUrl);
        }

        /// <summary>
        /// The result follows list order: casino, then poker, then remote. Each entry carries only
        /// Id, GameName, Remote and the current checkbox state, so caption, currency and remote
        /// system name are not passed back.
        /// </summary>
        public IReadOnlyList<BonusAbuseGameSettings> GetGameSettings()
        {
            var allAbuseGamesViewModels =
                this.CasinoAbuseBonusViewModel.Games
                    .ToList()
                    .Concat(this.PokerAbuseBonusViewModel.Games.ToList())
                    .Concat(this.RemoteAbuseBonusViewModel.Games.ToList());

            return allAbuseGamesViewModels.Select(
                    game => new BonusAbuseGameSettings(
                        game.Id,
                        game.GameName,
                        game.Remote,
                        game.IsChecked))
                        .ToList();
        }
    }
}
