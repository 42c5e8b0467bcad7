/*
 * Edits the jackpot amount, fees, part of pot and wallet in a separate window. The wallet lives in
 * a single-select wallet view model, and WalletId reads and writes through it. Each selection
 * change fetches the cash money format for the chosen wallet. The rules for Fee, PartOfPot and
 * MaxFee depend on each other, so changing one field re-validates the field whose rule reads it.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Jackpot.View
{
    internal class EditJackpotSettingsViewModel : SaveViewModel
    {
        private readonly IWalletFormatProvider provider;
        private IMoneyFormat moneyFormat;
        private decimal amount;
        private decimal fee;
        private decimal partOfPot;
        private decimal maxFee;

        public EditJackpotSettingsViewModel(ContestSettingBean bean)
        {
            this.WalletsViewModel = new WalletSingleSelectViewModel();
            // Subscribed before the currency codes are loaded, so any selection change raised from
            // here on updates MoneyFormat.
            this.WalletsViewModel.SelectedItemChanged += this.OnWalletIdChanged;
            this.WalletsViewModel.SetCurrencyCodes(bean.CurrencyWallets, bean.FormatProvider);

            this.provider = bean.WalletFormatProvider;
            // The wallet can be changed only when a contest is being created or cloned.
            this.WalletEditable = bean.OperationType == OperationType.Create ||
                                    bean.OperationType == OperationType.Clone;
        }

        public WalletSingleSelectViewModel WalletsViewModel { get; }

        public bool WalletEditable { get; }

        public BLBaseGUID WalletId
        {
            get => this.WalletsViewModel.SelectedWallet;
            set => this.WalletsViewModel.SelectWallet(value);
        }

        public IMoneyFormat MoneyFormat
        {
            get => this.moneyFormat;
            set => this.SetPropertyValue(ref this.moneyFormat, value);
        }

        public decimal Amount
        {
            get => this.amount;
            set => this.SetPropertyValue(ref this.amount, value);
        }

        public decimal Fee
        {
            get => this.fee;
            set
            {
                // Follow-up validation runs only when the setter reports that the value actually
                // changed.
                if (this.SetPropertyValue(ref this.fee, value))
                {
                    this.OnFeeChanged();
                }
            }
        }

        public decimal PartOfPot
        {
            get => this.partOfPot;
            set
            {
                if (this.SetPropertyValue(ref this.partOfPot, value))
                {
                    this.OnPartOfPotChanged();
                }
            }
        }

        public decimal MaxFee
        {
            get => this.maxFee;
            set => this.SetPropertyValue(ref this.maxFee, value);
        }

        private void OnWalletIdChanged(GuidItemViewModel obj) =>
            MoneyFormat = (IMoneyFormat) this.provider.GetWalletFormat(PocketType.Cash, this.WalletId);

        private void OnFeeChanged()
        {
            // MaxFee's rule compares against Fee, so MaxFee is re-checked after Fee changes.
            this.Validate(nameof(this.MaxFee));
        }

        private void OnPartOfPotChanged()
        {
            // Fee's rule compares against PartOfPot, so Fee is re-checked here.
            this.Validate(nameof(this.Fee));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Only an exact zero counts as empty. Fee may not exceed PartOfPot: PartOfPot 0.02
            // with Fee 0.03 gives the pot error, while equal values pass.
            if (propertyName == nameof(this.Fee))
            {
                if (this.Fee == 0)
                {
                    yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
                }

                if (this.PartOfPot < this.Fee)
                {
                    yield return new ValidationError(Resources.CASH_DROP_VALIDATION_FEE_LESS_POT);
                }
            }

            if (propertyName == nameof(this.PartOfPot) && this.PartOfPot == 0)
            {
                yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
            }

            // MaxFee must be at least Fee: Fee 0.05 with MaxFee 0.01 gives the max-fee error.
            if (propertyName == nameof(this.MaxFee))
            {
                if (this.MaxFee == 0)
                {
                    yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
                }

                if (this.MaxFee < this.Fee)
                {
                    yield return new ValidationError(Resources.CASH_DROP_VALIDATION_MAX_FEE_GREATER_FEE);
                }
            }
        }

        protected override void Save()
        {
        }
    }
}
