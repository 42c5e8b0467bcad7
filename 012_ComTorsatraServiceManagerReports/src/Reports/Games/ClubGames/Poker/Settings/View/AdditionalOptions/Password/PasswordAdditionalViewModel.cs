/*
 * View model for the table password option. It wraps a PasswordEditViewModel built from the given
 * PasswordService and exposes it for binding. Checking or unchecking the option sets that editor's
 * AllowValidation to match.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Password
{
    internal class PasswordAdditionalViewModel: BasePokerTableGroupOptionViewModel
    {
        private PasswordEditViewModel passwordModel;

        public PasswordAdditionalViewModel(IMessenger messenger, PasswordService service) :
            base(messenger, PokerTableGroupOptionType.Password)
        {
            // The editor is created once here, so every later check change acts on this same
            // instance unless the property is replaced.
            PasswordEditViewModel = new PasswordEditViewModel(service, true) { IsSimpleFontSize = true };
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_POKER_TABLE_PASSWORD;

        public PasswordEditViewModel PasswordEditViewModel
        {
            get => passwordModel;
            set => SetPropertyValue(ref passwordModel, value);
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            // AllowValidation follows the checkbox, so the editor's validation switch tracks
            // whether the password option is in use.
            PasswordEditViewModel.AllowValidation = optionChecked;
        }
    }
}
