/*
 * Editor for the Teen Patti maximums: blind rounds, chaal and pot. SetSettings copies these values
 * in from a TeenPattiGameParams and GetSettings builds a new one from them. The help link uses a
 * web doc page URL given either to the constructor or later to Load.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

using DevExpress.Mvvm;

using System.Collections.Generic;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum
{
    internal class TeenPattiSettingMaximumViewModel : BaseValidateViewModel
    {
        private int maxBlind;

        private decimal maxChaal;

        private decimal maxPot;
        private WebDocPageUrl webDocPageUrl;

        /// <summary>
        /// This constructor leaves webDocPageUrl null until Load is called.
        /// </summary>
        public TeenPattiSettingMaximumViewModel() => OpenDocLinkCommand = new DelegateCommand(OpenDocLink);

        public TeenPattiSettingMaximumViewModel(WebDocPageUrl webDocPageUrl) : this() => this.webDocPageUrl = webDocPageUrl;

        public ICommand OpenDocLinkCommand { get; set; }

        public int MaxBlind
        {
            get => maxBlind;
            set => SetPropertyValue(ref maxBlind, value, nameof(MaxBlind));
        }

        public decimal MaxChaal
        {
            get => maxChaal;
            set => SetPropertyValue(ref maxChaal, value, nameof(MaxChaal));
        }

        public decimal MaxPot
        {
            get => maxPot;
            set => SetPropertyValue(ref maxPot, value, nameof(MaxPot));
        }

        private void OpenDocLink() => WebDocPages.DOCS_URL_TEENPATTI_GAME_TYPE.Open(webDocPageUrl);

        /// <summary>
        /// Only MaxBlind gets a default; MaxChaal and MaxPot keep their current values.
        /// </summary>
        public void SetDefault() => MaxBlind = 4;

        public void Load(WebDocPageUrl webDocPageUrl) => this.webDocPageUrl = webDocPageUrl; 

        public void SetSettings(TeenPattiGameParams teenPattiGameParams)
        {
            MaxBlind = teenPattiGameParams.MaxBlindRounds;

            MaxChaal = teenPattiGameParams.MaxChaalRate;

            MaxPot = teenPattiGameParams.MaxPotRate;
        }

        /// <summary>
        /// BootAmount is not set here, so it stays 0 in the result.
        /// </summary>
        public TeenPattiGameParams GetSettings() =>
            new TeenPattiGameParams
            {
                MaxBlindRounds = MaxBlind,
                MaxPotRate = MaxPot,
                MaxChaalRate = MaxChaal
            };

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(MaxChaal):
                    // Zero passes and so does any value from 2 up. For example, 1.5 is rejected
                    // while 0 and 2 pass. The message treats the value as a multiple of the boot
                    // amount.
                    if (MaxChaal > 0 && MaxChaal < 2)
                        yield return new ValidationError("Max chaal must be equal to zero or greater than or equal 2x boot amount.");
                    break;
                case nameof(MaxPot):
                    // Same rule with 20 as the lower bound: 0 and 20 pass, 10 is rejected.
                    if (MaxPot > 0 && MaxPot < 20)
                        yield return new ValidationError("Max pot must be equal to zero or greater than or equal 20x boot amount.");
                    break;
            }
        }
    }
}
