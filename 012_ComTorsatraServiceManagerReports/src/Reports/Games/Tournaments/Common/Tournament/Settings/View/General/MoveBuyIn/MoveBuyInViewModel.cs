/*
 * Edits the portion of a tournament's buy-in that is moved to the House prize pool. The
 * constructor subscribes to wallet, buy-in and payout-table change messages. Those handlers cache
 * the current buy-in, the allowed maximum and whether the payout table is tickets-for-surviving,
 * then re-run validation on the affected property. Validation uses only these cached values, so
 * they must be current before a result is trusted. Saving forces House prize-pool usage together
 * with the amount. Resetting clears the amount and returns usage to Self, except under a
 * tickets-for-surviving table, where usage is left as it is.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.MoveBuyIn
{
    internal class MoveBuyInViewModel : BaseTournamentSettingOptionViewModel
    {
        /// <summary>
        /// Lowest amount accepted once a maximum is known; with a buy-in of 10, amounts from 0.01
        /// to 10 pass, while 0 or 10.5 fail.
        /// </summary>
        private const decimal MIN_BUY_IN_TO_MOVE = 0.01m;

        /// <summary>
        /// These three fields are written only by the message handlers below and are read by
        /// validation and Reset.
        /// </summary>
        private decimal buyInToMoveMax;
        private decimal buyIn;
        private bool isTicketsForSurvivingPayoutTable;

        private bool isPlayMoney;
        private decimal buyInToMove;
        private IMoneyFormat moneyFormat;

        /// <summary>
        /// Registering in the constructor means every later wallet, buy-in or payout-table message
        /// updates the cached state and triggers validation for this instance.
        /// </summary>
        public MoveBuyInViewModel(IMessenger messenger) : base(TounamentSettingOptionType.MoveBuyIn)
        {
            messenger.Register<WalletChangedMessage>(this, OnWalletChanged);
            messenger.Register<BuyInFeeChangedMessage>(this, OnBuyInChanged);
            messenger.Register<PayoutTableChangedMessage>(this, OnPayoutTableChanged);
        }

        public decimal BuyInToMove
        {
            get => buyInToMove;
            set => SetPropertyValue(ref buyInToMove, value);
        }

        public IMoneyFormat MoneyFormat
        {
            get => moneyFormat;
            set => SetPropertyValue(ref moneyFormat, value);
        }

        public bool IsPlayMoney
        {
            get => isPlayMoney;
            set => SetPropertyValue(ref isPlayMoney, value);
        }

        /// <summary>
        /// Read through the shared bean on each access, so it reflects whatever bean is currently
        /// loaded.
        /// </summary>
        private BLPayoutStructureTypes PayoutStructureTypes => bean.PayoutStructureTypes;

        private void ValidateBuyInToMove()
        {
            Validate(nameof(BuyInToMove));
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_MOVE_BUYIN_START;

        private void OnWalletChanged(WalletChangedMessage message)
        {
            PocketWallet walletName = message.PocketWallet;
            // A null pocket wallet means no wallet lookup, which leaves IsPlayMoney false;
            // otherwise the wallet is looked up in the bean by its key and its play-money flag is
            // tested.
            BLWalletType wallet = walletName != null ? bean.Wallets[walletName.Wallet] : null;
            IsPlayMoney = wallet != null && wallet.WalletAttribute.HasFlag(WalletAttribute.PlayMoney);
            // Revalidating right away lets the play-money error appear or disappear as soon as the
            // wallet changes.
            Validate(nameof(IsPlayMoney));
            MoneyFormat = message.MoneyFormat;
        }

        private void OnBuyInChanged(BuyInFeeChangedMessage message)
        {
            buyIn = message.BuyIn;
            // A zero buy-in gives a zero maximum, and validation then skips the range check and
            // reports the freeroll error instead.
            buyInToMoveMax = buyIn != 0 ? buyIn : 0;
            ValidateBuyInToMove();
        }

        private void OnPayoutTableChanged(PayoutTableChangedMessage message)
        {
            BLBaseGUID payoutTableType = message.PayoutTableType;
            // A null payout table type counts as not tickets-for-surviving.
            isTicketsForSurvivingPayoutTable = payoutTableType != null && payoutTableType.Equals(PayoutStructureTypes.TicketsForSurviving);
            ValidateBuyInToMove();
        }

        public override void SetDefault()
        {
            OptionChecked = false;
            BuyInToMove = 0;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            Validate(nameof(IsPlayMoney));
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            // The option reads as checked only when prize-pool usage is House and the current
            // payout table is not tickets-for-surviving.
            return tournamentSetting.PrizePoolUsage == TournamentPrizePoolUsageType.House && !isTicketsForSurvivingPayoutTable;
        }

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            BuyInToMove = tournamentSetting.BuyInToMove;
        }

        protected override void SaveInternal()
        {
            tournamentSetting.PrizePoolUsage = TournamentPrizePoolUsageType.House;
            tournamentSetting.BuyInToMove = BuyInToMove;
        }

        protected override void Reset()
        {
            tournamentSetting.BuyInToMove = 0;

            // Under a tickets-for-surviving table, prize-pool usage is left unchanged and only the
            // moved amount is cleared.
            if (isTicketsForSurvivingPayoutTable)
            {
                return;
            }

            tournamentSetting.PrizePoolUsage = TournamentPrizePoolUsageType.Self;
        }

        protected override IEnumerable<ValidationError> ValidatePropertyCheckedOption(string property)
        {
            switch (property)
            {
                case nameof(BuyInToMove):
                    // Each check is independent, so a freeroll with a tickets-for-surviving table
                    // yields two errors. With buy-in 5, an amount of 6 adds the range error, and
                    // an amount of 0 adds it too.
                    if (buyIn == 0)
                    {
                        yield return new ValidationError("There is nothing to move to House in freeroll tournament('buy-in prize' is zero)");
                    }

                    if (buyInToMoveMax != 0)
                    {
                        if (BuyInToMove < MIN_BUY_IN_TO_MOVE || BuyInToMove > buyInToMoveMax)
                        {
                            yield return new ValidationError("Not enough buy-ins to move them to House\r\n'Move buy-in' must be less than 'buy-in prize'");
                        }
                    }

                    if (isTicketsForSurvivingPayoutTable)
                    {
                        yield return new ValidationError("'Move buy-ins' cannot be enabled for 'Ticket for surviving' payout table.\r\nTournament automatically moves all buy-ins due to Time-limited settings");
                    }

                    break;

                // This case is validated separately, from the wallet handler and OnCheckOption, so
                // a play-money wallet is flagged even when the amount is fine.
                case nameof(IsPlayMoney):
                    if (IsPlayMoney)
                    {
                        yield return new ValidationError("Move buy-ins' cannot be enabled for Play Money tournaments");
                    }

                    break;
            }
        }
    }
}
