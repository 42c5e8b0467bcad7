/*
 * Holds the Cap amount for a poker table group option and keeps it in step with other view models
 * through the messenger. The constructor subscribes to wallet, enabled and required messages.
 * Wallet messages replace MoneyFormat, enabled messages go to the shared base handler, and
 * required messages mark the option as required and revalidate Cap. Each change that
 * SetPropertyValue reports for Cap is broadcast as a CapChangedMessage. Validation flags Cap only
 * while the option is checked and the amount is zero.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Cap
{
    internal class CapAdditionalViewModel: BasePokerTableGroupOptionViewModel
    {
        #region Fields

        private decimal cap;
        private IMoneyFormat moneyFormat;

        #endregion

        #region Public

        public CapAdditionalViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.Cap)
        {
            DisabledOptionTooltip = "Cap limits the amount each player can wager per hand\n" +
                                    "Not available for fixed limit games";

            messenger.Register<WalletChangedMessage>(this, OnWalletChanged);
            messenger.Register<CapOptionEnabledMessage>(this, OnOptionEnabledChanged);
            messenger.Register<CapOptionRequiredMessage>(this, OnCapRequired);
        }

        private void OnCapRequired(CapOptionRequiredMessage obj)
        {
            // Cap is revalidated right after the required flag changes, so its error matches the
            // new state without waiting for the next edit.
            EnableRequiredOption(obj.CapRequired);
            Validate(nameof(Cap));
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_POKER_TABLE_CAP;

        public decimal Cap
        {
            get => cap;
            set
            {
                // The message is sent only when SetPropertyValue reports a change, so setting the
                // same amount again broadcasts nothing.
                if(SetPropertyValue(ref cap, value)) OnCapChanged();
            }
        }

        private void OnCapChanged()
        {
            messenger.Send(new CapChangedMessage(Cap));
        }

        public IMoneyFormat MoneyFormat
        {
            get => moneyFormat;
            private set
            {
                SetPropertyValue(ref moneyFormat, value);
            }
        }

        private void OnWalletChanged(WalletChangedMessage obj)
        {
            MoneyFormat = obj.MoneyFormat;
        }

        #endregion


        #region Validation

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Example: checked with Cap 0 yields "Cap required"; unchecked, or Cap 5, yields no
            // error. Any other property name yields nothing.
            if(propertyName == nameof(Cap)  && OptionChecked && Cap == decimal.Zero)
            {
                yield return new ValidationError("Cap required");
            }
        }
        #endregion


    }
}
