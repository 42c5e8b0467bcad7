/*
 * Holds one wallet type's cashout limits as bindable properties and turns edits back into a
 * CashoutLimits. SetCashoutLimits stores a baseline and copies its fields into the properties.
 * Each setter acts only when its value changes: it refreshes LimitsChanged, and the MinAmount and
 * Period setters also apply the validation and period rules. SaveLimits rebuilds a CashoutLimits
 * from the properties and returns it only when it differs from the baseline.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.View
{
    using System.Collections.Generic;
    using UIComponents.WPF;
    using UIComponents.WPF.Validation;

    using Com.Torsatra.ServiceManager.Reports.Common;
    using BizLogic;

    internal class CashoutLimitsItemViewModel : BaseValidateViewModel
    {
        private readonly SessionContext sessionContext;
        private string walletName;
        private decimal minAmount;
        private decimal maxAmount;
        private int period;
        private int totalNumber;
        private decimal totalAmount;
        private IMoneyFormat moneyFormat;
        private bool limitsChanged;
        /// <summary>
        /// Baseline set by SetCashoutLimits; the parameterless SaveLimits compares the edited
        /// values against it.
        /// </summary>
        private CashoutLimits cashoutLimits;

        public CashoutLimitsItemViewModel(SessionContext sessionContext)
        {
            this.sessionContext = sessionContext;
        }

        public bool LimitsChanged
        {
            get => limitsChanged;
            private set => SetPropertyValue(ref limitsChanged, value);
        }

        public string WalletName
        {
            get => walletName;
            private set => SetPropertyValue(ref walletName, value);
        }

        public decimal MinAmount
        {
            get => minAmount;
            set
            {
                if (SetPropertyValue(ref minAmount, value))
                {
                    CheckLimitsChanged();
                    // The MaxAmount validation rule reads MinAmount, so changing the minimum
                    // re-checks the maximum.
                    Validate(nameof(MaxAmount));
                }
            }
        }

        public decimal MaxAmount
        {
            get => maxAmount;
            set
            {
                if (SetPropertyValue(ref maxAmount, value))
                {
                    CheckLimitsChanged();
                }
            }
        }

        public int Period
        {
            get => period;
            set
            {
                if (SetPropertyValue(ref period, value))
                {
                    CheckLimitsChanged();
                    CheckPeriod();
                }
            }
        }

        public int TotalNumber
        {
            get => totalNumber;
            set
            {
                if (SetPropertyValue(ref totalNumber, value))
                {
                    CheckLimitsChanged();
                }
            }
        }

        public decimal TotalAmount
        {
            get => totalAmount;
            set
            {
                if (SetPropertyValue(ref totalAmount, value))
                {
                    CheckLimitsChanged();
                }
            }
        }

        public IMoneyFormat MoneyFormat
        {
            get => moneyFormat;
            private set => SetPropertyValue(ref moneyFormat, value);
        }

        /// <summary>
        /// Compares with zero, not with the baseline, so it is true once any of the five values is
        /// nonzero. For example, MaxAmount 500 with all others at 0 gives true, and all five at 0
        /// gives false.
        /// </summary>
        private void CheckLimitsChanged()
        {
            LimitsChanged = MinAmount != decimal.Zero ||
                            MaxAmount != decimal.Zero ||
                            Period != 0 ||
                            TotalNumber != 0 ||
                            TotalAmount != decimal.Zero;
        }

        /// <summary>
        /// When Period is 0, the per-period count and amount are forced to 0; their setters then
        /// refresh LimitsChanged.
        /// </summary>
        private void CheckPeriod()
        {
            if (Period != 0)
            {
                return;
            }

            TotalNumber = 0;
            TotalAmount = decimal.Zero;
        }

        public void SetCashoutLimits(CashoutLimits cashoutLimits)
        {
            this.cashoutLimits = cashoutLimits;

            var walletType = cashoutLimits.WalletType;

            // The wallet name and money format are looked up in the session for the baseline's
            // wallet type, and the format is always the one for the cash pocket.
            WalletName = sessionContext.SessionData.GetWalletType(walletType).ShortName;
            MoneyFormat = sessionContext.ServerFormatProvider.GetWalletFormat(PocketType.Cash, walletType);

            MinAmount = cashoutLimits.MinSingle;
            MaxAmount = cashoutLimits.MaxSingle;
            Period = cashoutLimits.PeriodHours;
            TotalNumber = cashoutLimits.MaxNumberForPeriod;
            TotalAmount = cashoutLimits.MaxAmountForPeriod;

            // The totals are assigned after Period, so only this final call clears them when the
            // baseline has PeriodHours 0. For example, PeriodHours 0 with MaxNumberForPeriod 5
            // ends with TotalNumber 0.
            CheckPeriod();
        }

        public CashoutLimits? SaveLimits()
        {
            return SaveLimits(cashoutLimits);
        }

        /// <summary>
        /// Builds a new CashoutLimits with the given object's wallet type and Guid plus the current
        /// property values. It returns null when Equals on the given object reports the two as
        /// equal, so unchanged items drop out of a save.
        /// </summary>
        protected CashoutLimits? SaveLimits(CashoutLimits cashoutLimits)
        {
            var currentCashoutLimits = new CashoutLimits(cashoutLimits.WalletType, cashoutLimits.Guid)
            {
                PeriodHours = Period,
                MaxNumberForPeriod = TotalNumber,
                MaxAmountForPeriod = TotalAmount
            };
            currentCashoutLimits.SetMinMaxSingle(MinAmount, MaxAmount);

            return cashoutLimits.Equals(currentCashoutLimits) ? null : currentCashoutLimits;
        }

        protected override IEnumerable<ValidationError?> ValidateProperty(string propertyName)
        {
            // Zero counts as unset: the error appears only when both amounts are nonzero and the
            // minimum exceeds the maximum. MinAmount 100 with MaxAmount 50 fails; MinAmount 100
            // with MaxAmount 0 passes.
            if (propertyName == nameof(MaxAmount) && MinAmount != decimal.Zero && MaxAmount != decimal.Zero && MinAmount > MaxAmount)
            {
                yield return new ValidationError("Max amount must be greater than Min amount");
            }
        }
    }
}
