/*
 * Backs the jackpot prize panel of a cash drop contest. It loads a CashDropJackpotPrize, shows its
 * values as formatted money strings, lets the user change them in a separate edit window and
 * builds a new prize on save. The jackpot amount has two sources, tracked apart: an override
 * stored on the contest setting and the prize's own amount. Init must run before SetDefault,
 * SetPrize or Save, because they read the stored bean. Multipliers by stakes are delegated to a
 * child view model.
 */
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Multipliers;
using DevExpress.Mvvm;
using Money = Com.Torsatra.ServiceManager.Reports.Common.Money;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Jackpot.View
{
    internal class CashDropJackpotViewModel : CashDropPrizeViewModel
    {
        private ContestSettingBean bean;
        private BLBaseGUID walletId;
        /// <summary>
        /// Override amount read from the contest setting; null when the setting has none.
        /// </summary>
        private decimal? jackpotAmount;
        /// <summary>
        /// Amount taken from the prize itself, kept so Save can write it back unchanged when an
        /// override exists.
        /// </summary>
        private decimal settingAmount;
        /// <summary>
        /// Amount shown and edited: the override if present, otherwise the prize amount.
        /// </summary>
        private decimal amount;
        private decimal fee;
        private decimal partOfPot;
        private decimal maxFee;

        private string amountString;
        private string feeString;
        private string partOfPotString;
        private string maxFeeString;

        public CashDropJackpotViewModel()
        {
            this.EditJackpotCommand = new DelegateCommand(this.EditJackpot);
            this.MultipliersByStakesViewModel = new MultipliersByStakesViewModel();
        }

        public string AmountString
        {
            get => amountString;
            set => this.SetPropertyValue(ref this.amountString, value);
        }

        public string FeeString
        {
            get => feeString;
            set => this.SetPropertyValue(ref this.feeString, value);
        }

        public string PartOfPotString
        {
            get => partOfPotString;
            set => this.SetPropertyValue(ref this.partOfPotString, value);
        }

        public string MaxFeeString
        {
            get => maxFeeString;
            set => this.SetPropertyValue(ref this.maxFeeString, value);
        }

        public ICommand EditJackpotCommand { get; }

        public MultipliersByStakesViewModel MultipliersByStakesViewModel { get; }

        public override void Init(ContestSettingBean bean)
        {
            base.Init(bean);

            this.bean = bean;
            this.MultipliersByStakesViewModel.Init(bean);
        }

        public override void SetDefault(ContestSettingBean bean)
        {
            // amount is not set here, so a default prize keeps whatever the field already holds,
            // which is zero on a fresh instance.
            this.fee = 0.01m;
            this.maxFee = 0.01m;
            this.partOfPot = 0.02m;
            this.walletId = bean.DefaultWalletId;

            this.OnJackpotPrizeChanged();
        }

        public override void SetReadOnly()
        {
            base.SetReadOnly();
            this.MultipliersByStakesViewModel.SetReadOnly();
        }

        public override void SetPrize(CashDropPrize prize)
        {
            // A cloned contest drops the copied override first, so it starts from the prize's own
            // amount.
            if (this.bean.OperationType == OperationType.Clone)
            {
                this.bean.ContestSetting.CashDropJackpotAmount = null;
            }

            this.jackpotAmount = this.bean.ContestSetting.CashDropJackpotAmount?.Value;
            // The cast throws if a different prize subtype is passed.
            var jackpotPrize = (CashDropJackpotPrize) prize;
            this.settingAmount = jackpotPrize.Amount;
            this.amount = this.jackpotAmount ?? this.settingAmount;
            this.fee = jackpotPrize.Fee;
            this.maxFee = jackpotPrize.MaxFee;
            this.partOfPot = jackpotPrize.PartOfPot;
            this.walletId = jackpotPrize.WalletId;

            this.OnJackpotPrizeChanged();

            this.MultipliersByStakesViewModel.SetMultipliers(jackpotPrize.Multipliers);
        }

        public override CashDropPrize Save()
        {
            // Сохранение суммы джекпота в настройках
            if (this.jackpotAmount.HasValue && this.jackpotAmount != this.amount)
            {
                // An edited override is written back as money in the current wallet. If there was
                // no override, or the override equals the current amount, the setting's override
                // is set to null. Example: override 500, prize amount 100, edited to 700: the
                // setting gets 700 and the prize keeps 100.
                this.bean.ContestSetting.CashDropJackpotAmount = new Money(this.amount, this.walletId);
            }
            else
            {
                this.bean.ContestSetting.CashDropJackpotAmount = null;
            }

            // With an override present, the prize keeps its original settingAmount. Without one it
            // takes the edited amount: no override and an edit to 700 gives Amount 700. The prize
            // type follows IsDifferByStakes.
            var jackpotPrize = new CashDropJackpotPrize(prizeType:
                                                            this.IsDifferByStakes
                                                                ? CashDropPrizeType.JackpotDifferByStakes
                                                                : CashDropPrizeType.Jackpot)
            {
                Amount = this.jackpotAmount != null ? this.settingAmount : this.amount,
                Fee = this.fee,
                MaxFee = this.maxFee,
                PartOfPot = this.partOfPot,
                WalletId = this.walletId,
            };

            // Multipliers are attached only for the differ-by-stakes type; otherwise the new prize
            // keeps an empty list.
            if (this.IsDifferByStakes)
            {
                var multipliers = this.MultipliersByStakesViewModel.Save();
                jackpotPrize.SetMultipliers(multipliers);
            }

            return jackpotPrize;
        }

        /// <summary>
        /// Refreshes every bound string and the wallet after any change to the underlying values.
        /// Each string is formatted with the current walletId, so that field must be set before
        /// this runs.
        /// </summary>
        private void OnJackpotPrizeChanged()
        {
            this.AmountString = this.FormatMoney(this.amount);
            this.FeeString = this.FormatMoney(this.fee);
            this.PartOfPotString = this.FormatMoney(this.partOfPot);
            this.MaxFeeString = this.FormatMoney(this.maxFee);
            this.SetWalletId(this.walletId);
        }

        private string FormatMoney(decimal value) => new Money(value, this.walletId).ToString(this.bean.FormatProvider);

        /// <summary>
        /// Show opens the window without waiting, so this call returns at once. Values come back
        /// only when the edit view model raises Saved, which copies all five fields and refreshes
        /// the display.
        /// </summary>
        private void EditJackpot()
        {
            var viewModel = new EditJackpotSettingsViewModel(this.bean)
            {
                Amount = this.amount,
                Fee = this.fee,
                PartOfPot = this.partOfPot,
                MaxFee = this.maxFee,
                WalletId = this.walletId,
            };

            viewModel.Saved += () =>
                               {
                                   this.amount = viewModel.Amount;
                                   this.fee = viewModel.Fee;
                                   this.partOfPot = viewModel.PartOfPot;
                                   this.maxFee = viewModel.MaxFee;
                                   this.walletId = viewModel.WalletId;

                                   this.OnJackpotPrizeChanged();
                               };

            var window = new EditJackpotSettingsWindow(viewModel);
            window.Show();
        }
    }
}
