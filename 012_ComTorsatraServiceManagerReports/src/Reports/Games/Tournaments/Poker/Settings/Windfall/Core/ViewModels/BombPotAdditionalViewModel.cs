/*
 * Ties the bomb pot windfall option to a nested BombPotSettingsViewModel that edits the bomb pot
 * settings themselves. The option counts as checked when the setting holds bomb pot settings.
 * Saving writes the nested view model's settings only while checked and null otherwise, and
 * resetting writes null. Loaded settings are pushed into the nested view model, and each check
 * change is forwarded to it.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BombPot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
    internal class BombPotAdditionalViewModel : WindfallOptionViewModel
    {
        public BombPotAdditionalViewModel() : base(WindfallOptionType.BombPot)
        {
            BombPotSettingsViewModel = new BombPotSettingsViewModel();
        }
       
        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TBD_LINK_158064_1;
        public BombPotSettingsViewModel BombPotSettingsViewModel { get; }

        protected override bool CalcCheckOption(PokerWindfallSetting windfallSetting)
        {
            return windfallSetting.BombPotSettings != null;
        }

        protected override void SaveInternal(PokerWindfallSetting windfallSetting)
        {
            windfallSetting.BombPotSettings = OptionChecked ? BombPotSettingsViewModel.GetBombPotSettings() : null;
        }

        protected override void Reset(PokerWindfallSetting windfallSetting)
        {
            windfallSetting.BombPotSettings = null;
        }

        protected override void InitCheckedOption(PokerWindfallSetting windfallSetting)
        {
            BombPotSettingsViewModel.SetSettings(windfallSetting.BombPotSettings);
        }

        /// <summary>
        /// Passes the Holdem flag to the nested settings and enables the option only for Holdem
        /// game types.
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
