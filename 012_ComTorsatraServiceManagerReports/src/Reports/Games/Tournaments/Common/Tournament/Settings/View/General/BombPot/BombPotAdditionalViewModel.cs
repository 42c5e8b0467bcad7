/*
 * Edits the poker-only bomb pot option, stored as BombPotSettings on BLPokerTournamentSettings,
 * where null means off. The detailed values live in a child BombPotSettingsViewModel. That child
 * receives the loaded settings, the check state and whether the game is Hold'em. For settings of
 * any other type, the option reads as unchecked, and saving or resetting writes nothing.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BombPot
{
    class BombPotAdditionalViewModel : BasePokerTournamentSettingOptionViewModel
    {
        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TBD_LINK_158064_1;

        public BombPotAdditionalViewModel() : base(TounamentSettingOptionType.BombPot)
        {
            BombPotSettingsViewModel = new BombPotSettingsViewModel();
        }

        public BombPotSettingsViewModel BombPotSettingsViewModel { get; }

        protected override void SaveInternal()
        {
            if (tournamentSetting is BLPokerTournamentSettings pokerTournamentSettings)
            {
                // An unchecked option stores null instead of the child's values, matching the null
                // test that CalcCheckOption applies on load.
                pokerTournamentSettings.BombPotSettings = OptionChecked ? BombPotSettingsViewModel.GetBombPotSettings() : null;
            }
        }

        protected override void Reset()
        {
            if (tournamentSetting is BLPokerTournamentSettings pokerTournamentSettings)
            {
                pokerTournamentSettings.BombPotSettings = null;
            }
        }

        public override void SetDefault()
        {
            OptionChecked = false;
            BombPotSettingsViewModel.SetDefaultSettings();
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting) => 
            tournamentSetting is BLPokerTournamentSettings pokerTournamentSettings && pokerTournamentSettings.BombPotSettings != null;

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            // The direct cast requires poker settings; any other type throws InvalidCastException
            // here.
            var pokerTournamentSettings = (BLPokerTournamentSettings) tournamentSetting;
            
            BombPotSettingsViewModel.SetSettings(pokerTournamentSettings.BombPotSettings);
        }

        /// <summary>
        /// The Hold'em flag is passed to the child view model, and EnableOption uses it to enable
        /// or disable the whole option.
        /// </summary>
        public void HasHoldemGameType(bool isHoldemGameType)
        {
            BombPotSettingsViewModel.IsHoldemGameType = isHoldemGameType;
            EnableOption(isHoldemGameType);
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            BombPotSettingsViewModel.SetOptionChecked(optionChecked);
        }
    }
}
