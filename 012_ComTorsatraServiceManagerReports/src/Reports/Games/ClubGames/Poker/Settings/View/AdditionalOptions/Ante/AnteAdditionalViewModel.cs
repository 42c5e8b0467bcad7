/*
 * View model for the ante option of a poker table group. It holds the ante amount, the wallet
 * money format used to show that amount, and whether the ante applies to every game of a mixed
 * game or to stud only. Its state arrives over the messenger: wallet changes set the money format,
 * and game changes rewrite the disabled tooltip. The ante-required message can force the option on
 * and revalidate the amount. Validation reports an error while the option is checked and the ante
 * is zero.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Ante;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Ante
{
    internal class AnteAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        private decimal ante;
        private IMoneyFormat moneyFormat;
        private IDictionary<bool, string> anteGameTypes;
        private bool anteForAllMixedGames;
        private bool isMixedGame;

        public AnteAdditionalViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.Ante)
        {
            // Maps the two values of AnteForAllMixedGames to their captions, so a two-way selector
            // can bind by bool key.
            AnteGameTypes = new Dictionary<bool, string>
            {
                {false, "for stud only"},
                {true, "for all games"}
            };

            messenger.Register<WalletChangedMessage>(this, OnWalletChanged);
            messenger.Register<AnteOptionEnabledMessage>(this, OnOptionEnabledChanged);
            messenger.Register<AnteOptionRequiredMessage>(this, OnAnteRequired);
            messenger.Register<GameChangedMessage>(this, OnGameTypeChanged);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_POKER_TABLE_ANTE;

        public IMoneyFormat MoneyFormat
        {
            get => moneyFormat;
            private set => SetPropertyValue(ref moneyFormat, value);
        }

        public decimal Ante
        {
            get => ante;
            set => SetPropertyValue(ref ante, value);
        }

        public IDictionary<bool, string> AnteGameTypes
        {
            get => anteGameTypes;
            set => SetPropertyValue(ref anteGameTypes, value);
        }

        public bool AnteForAllMixedGames
        {
            get => anteForAllMixedGames;
            set => SetPropertyValue(ref anteForAllMixedGames, value);
        }

        public bool IsMixedGame
        {
            get => isMixedGame;
            set => SetPropertyValue(ref isMixedGame, value);
        }

        private void OnGameTypeChanged(GameChangedMessage obj)
        {
            // The second line names the selected game; for example, a caption "Razz" gives
            // "Required for Razz".
            DisabledOptionTooltip =
                "Ante is a forced bet paid by players before the cards are dealt" +
                $"\nRequired for {obj.GameTypeCaption}";
        }

        private void OnWalletChanged(WalletChangedMessage obj)
        {
            MoneyFormat = obj.MoneyFormat;
        }

        private void OnAnteRequired(AnteOptionRequiredMessage obj)
        {
            IsMixedGame = obj.IsMixedGame;
            // A required ante goes through the base required-option path, and in that case it is
            // also checked on the next line.
            EnableRequiredOption(obj.AnteRequired);
            if (obj.AnteRequired)
            {
                OptionChecked = obj.AnteRequired;
            }
            else
            {
                // When ante is no longer required, the mixed-game scope falls back to stud only.
                AnteForAllMixedGames = false;
            }

            // Ante is revalidated because the checked state may have just changed, which can add
            // or clear the zero-ante error.
            Validate(nameof(Ante));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Only an exact zero fails. For example, checked with Ante 0 gives "Ante required",
            // while Ante 0.5 passes. An unchecked option never reports this error.
            if (propertyName == nameof(Ante) && OptionChecked && Ante == decimal.Zero)
            {
                yield return new ValidationError("Ante required", false);
            }
        }
    }
}
