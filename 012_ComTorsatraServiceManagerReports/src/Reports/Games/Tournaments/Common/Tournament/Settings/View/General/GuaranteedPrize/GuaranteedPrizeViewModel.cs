/*
 * Edits a tournament's guaranteed prize as an option the user can switch on or off. The messenger
 * feeds in the wallet's money format and the chosen payout table type. A payout type equal to the
 * bean's TicketsForSurviving raises a flag, and that flag fails validation while the option is
 * checked. Toggling the option zeroes the prize when it is unchecked, broadcasts a
 * GuaranteedPrizeCheckedMessage and re-runs the payout-type rule. A stored prize other than 0
 * reads as checked; SaveInternal writes the edited prize back, and Reset writes 0.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using IMessenger = DevExpress.Mvvm.IMessenger;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.GuaranteedPrize
{
    internal class GuaranteedPrizeViewModel : BaseTournamentSettingOptionViewModel
    {
        #region Members

        /// <summary>
        /// Used both to subscribe in the constructor and to publish this option's checked state.
        /// </summary>
        private readonly IMessenger messenger;
        private decimal guaranteedPrize;
        private IMoneyFormat moneyFormat;
        private bool isTicketsForSurvivingPayoutTableType;

        #endregion

        #region Constructor

        public GuaranteedPrizeViewModel(IMessenger messenger)
            : base(TounamentSettingOptionType.GuaranteedPrize)
        {
            this.messenger = messenger;

            // Both subscriptions use this instance as the recipient, so the handlers run for every
            // message of these types sent through the same messenger.
            messenger.Register<WalletChangedMessage>(this, OnWalletChanged);
            messenger.Register<PayoutTableChangedMessage>(this, OnPayoutTableChanged);
        }

        #endregion

        #region Properties

        #region MonetaryFormat Properties

        public IMoneyFormat MoneyFormat
        {
            get { return moneyFormat; }
            set { SetPropertyValue(ref moneyFormat, value); }
        }

        public decimal GuaranteedPrize
        {
            get { return guaranteedPrize; }
            set { SetPropertyValue(ref guaranteedPrize, value); }
        }

        #endregion

        public bool IsTicketsForSurvivingPayoutTableType
        {
            get => isTicketsForSurvivingPayoutTableType;
            set => SetPropertyValue(ref isTicketsForSurvivingPayoutTableType, value);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_GUARANTEED_START;

        #endregion

        #region private methods

        /// <summary>
        /// Sends OptionChecked rather than the prize, so listeners learn only whether a guarantee
        /// is on.
        /// </summary>
        private void SendGuaranteedPrizeChangedMessage()
        {
            messenger.Send(new GuaranteedPrizeCheckedMessage(OptionChecked));
        }

        /// <summary>
        /// The structure types come from bean, so this handler needs bean to be set before a
        /// PayoutTableChangedMessage arrives.
        /// </summary>
        private void OnPayoutTableChanged(PayoutTableChangedMessage message)
        {
            BLBaseGUID payoutTableType = message.PayoutTableType;
            ServerConstants.BLPayoutStructureTypes payoutStructureTypes = bean.PayoutStructureTypes;
            // A null payout type gives false, which clears the conflict; only an exact match with
            // TicketsForSurviving sets the flag.
            IsTicketsForSurvivingPayoutTableType = payoutTableType != null &&
                                                   payoutTableType.Equals(payoutStructureTypes
                                                       .TicketsForSurviving);

            // Revalidated here so the conflict error shows or clears as soon as the payout table
            // changes, without waiting for the option to be toggled.
            Validate(nameof(IsTicketsForSurvivingPayoutTableType));
        }

        #endregion
        
        #region protected methods

        public override void SetDefault()
        {
            // Only Regular tourneys start checked, and the prize starts at 0, which the
            // checked-state rule rejects; a new regular tournament therefore fails validation
            // until a prize is entered.
            OptionChecked = bean.TourneyType == ServerConstants.TourneyTypes.Regular;
            GuaranteedPrize = 0;
        }

        private void OnWalletChanged(WalletChangedMessage message)
        {
            MoneyFormat = message.MoneyFormat;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            // 0 means no guarantee: a stored prize of 500 loads as checked, and 0 loads as
            // unchecked.
            return tournamentSetting.GuaranteedPrize != 0;
        }

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            GuaranteedPrize = tournamentSetting.GuaranteedPrize;
        }

        protected override void SaveInternal()
        {
            tournamentSetting.GuaranteedPrize = GuaranteedPrize;
        }

        protected override void Reset()
        {
            // Writes the same 0 that CalcCheckOption reads as unchecked, so the next load shows
            // the option off.
            tournamentSetting.GuaranteedPrize = 0;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            // Unchecking discards the edited amount; checking keeps the value already there.
            if (!optionChecked)
            {
                GuaranteedPrize = 0;
            }

            SendGuaranteedPrizeChangedMessage();

            // The payout-type rule lives in ValidatePropertyCheckedOption, so it is re-run each
            // time the check state flips.
            Validate(nameof(IsTicketsForSurvivingPayoutTableType));
        }

        protected override IEnumerable<ValidationError> ValidatePropertyCheckedOption(string property)
        {
            switch (property)
            {
                case nameof(GuaranteedPrize):
                    if (GuaranteedPrize == 0)
                    {
                        yield return new ValidationError("Guaranteed prize must be greater than 0", false);
                    }

                    break;
                
                case nameof(IsTicketsForSurvivingPayoutTableType):
                    // For example, with GTD checked and a 'Ticket for surviving' payout table
                    // selected, the flag set in OnPayoutTableChanged yields this error.
                    if (IsTicketsForSurvivingPayoutTableType)
                    {
                        yield return new ValidationError(
                            "GTD cannot be enabled with 'Ticket for surviving' payout table.\r\nNumber of tickets depends only on the number of surviving players and does not depend on the prize pool.",
                            false);
                    }

                    break;
            }
        }

        #endregion
    }
}
