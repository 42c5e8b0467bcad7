/*
 * Edits a prize pool cash drop prize: a positive amount, a wallet chosen from the bean's currency
 * wallets, and optional multipliers by stakes. Init must run first to fill the wallet list and set
 * up the multipliers view model. SetPrize then loads an existing prize, or SetDefault picks the
 * default wallet. Save builds a new prize from the current fields and chooses the stakes-dependent
 * type when IsDifferByStakes is set.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Multipliers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.PrizePool.View
{
    internal class CashDropPrizePoolViewModel : CashDropPrizeViewModel
    {
        private decimal amount;

        public CashDropPrizePoolViewModel()
        {
            this.WalletsViewModel = new WalletSingleSelectViewModel();
            // Every wallet selection change is passed on to the base class through SetWalletId.
            this.WalletsViewModel.SelectedItemChanged += this.OnWalletIdChanged;
            this.MultipliersByStakesViewModel = new MultipliersByStakesViewModel();
        }

        public WalletSingleSelectViewModel WalletsViewModel { get; }
        public decimal Amount
        {
            get { return this.amount; }
            set { this.SetPropertyValue(ref this.amount, value); }
        }
        /// <summary>
        /// There is no backing field: the wallet lives in the wallets view model, so reading or
        /// setting it goes through that selector.
        /// </summary>
        private BLBaseGUID WalletId
        {
            get { return this.WalletsViewModel.SelectedWallet; }
            set { this.WalletsViewModel.SelectWallet(value); }
        }

        public MultipliersByStakesViewModel MultipliersByStakesViewModel { get; }

        public override void Init(ContestSettingBean bean)
        {
            base.Init(bean);
            this.WalletsViewModel.SetCurrencyCodes(bean.CurrencyWallets, bean.FormatProvider);

            this.MultipliersByStakesViewModel.Init(bean);
        }

        public override void SetDefault(ContestSettingBean bean) 
        {
            WalletId = bean.DefaultWalletId;
        }
        public override void SetPrize(CashDropPrize prize)
        {
            // The cast throws if the prize is another subclass of CashDropPrize.
            var PrizePool = ((CashDropPrizePoolPrize)prize);

	        var walletAmount = PrizePool.PrizePool;
	        this.Amount = walletAmount.Value;
            this.WalletId = walletAmount.Wallet;
            this.MultipliersByStakesViewModel.SetMultipliers(PrizePool.Multipliers);
        }

        public override void SetReadOnly()
        {
            base.SetReadOnly();
            this.MultipliersByStakesViewModel.SetReadOnly();
        }

        public override CashDropPrize Save()
        {
            CashDropPrizePoolPrize prize = new CashDropPrizePoolPrize(this.IsDifferByStakes ? CashDropPrizeType.PrizePoolDifferByStakes : CashDropPrizeType.PrizePool);

            var prizePool = new Money(this.Amount, this.WalletId);
            prize.PrizePool = prizePool;

            // Multipliers are saved only for the stakes-dependent type. Otherwise the prize keeps
            // an empty list, even if the multipliers view model holds entries.
            if (this.IsDifferByStakes)
            {
                var multipliers = this.MultipliersByStakesViewModel.Save();
                prize.SetMultipliers(multipliers);
            }
            return prize;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Zero is invalid as well as negative amounts; other properties yield no errors here.
            if (propertyName == nameof(Amount) && Amount <= decimal.Zero)
                yield return new ValidationError("Value must be positive");
        }
        private void OnWalletIdChanged(GuidItemViewModel itemViewModel) => SetWalletId(this.WalletId);

    }
}
