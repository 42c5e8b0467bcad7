/*
 * Holds the state of a deposit-limits settings view: a set of limits, each tied to a payment
 * system and a currency, plus the selected one and an optional user they apply to. Each Limit
 * keeps five editable values next to two reference records: the base it was last reset to, and the
 * default it was built from. Change flags compare the editable values to the base, and default
 * flags compare them to the default. Callers edit the values, read HasChanges or IsDefault, and
 * revert with ResetToBase or ResetToDefault. Save and the two completion handlers are public
 * delegate fields that are not assigned here.
 */
using System.Collections.Generic;
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    internal class DepositLimitsBean
    {

        public IFormatProvider FormatProvider { get; set; }

        public class Limit
        {
            /// <summary>
            /// The same record becomes both default and base, so right after construction all five
            /// values match both references.
            /// </summary>
            public Limit(BLDepositLimitsEditable baseLimit)
            {
                defaultLimit = baseLimit;
                // defaultLimit is set first, and then this call stores the base and copies its
                // values.
                ChangeBaseLimit(baseLimit);
            }

            /// <summary>
            /// Copies only the five editable values. Payment system and currency are read live from
            /// BaseLimit, so they change when the base is swapped.
            /// </summary>
            private void UpdateFromDepositLimit(BLDepositLimitsEditable limit)
            {
                MinSingleDepositAmount = limit.MinSingleDepositAmount;
                MaxSingleDepositAmount = limit.MaxSingleDepositAmount;
                DepositsNumberLimit = limit.DepositsNumberLimit;
                DepositsAmountLimit = limit.DepositsAmountLimit;
                LimitPeriod = limit.LimitPeriod;
            }

            /// <summary>
            /// Swapping the base discards any edits, because ResetToBase overwrites all five
            /// values. The default record stays as it was.
            /// </summary>
            public void ChangeBaseLimit(BLDepositLimitsEditable baseLimit)
            {
                BaseLimit = baseLimit;
                ResetToBase();
            }

            public void ResetToBase()
            {
                UpdateFromDepositLimit(BaseLimit);
            }

            /// <summary>
            /// Leaves BaseLimit as it is, so afterwards HasChanges reports wherever the default
            /// differs from the current base.
            /// </summary>
            public void ResetToDefault()
            {
                UpdateFromDepositLimit(defaultLimit);
            }

            public BLDepositLimitsEditable BaseLimit { get; private set; }

            /// <summary>
            /// An explicit cast, so it throws InvalidCastException if Selected holds anything other
            /// than a BLBaseGUID.
            /// </summary>
            public BLBaseGUID PaymentSystemId { get => (BLBaseGUID)BaseLimit.PaymentSystemType.Selected; }

            public string PaymentSystemName { get => BaseLimit.PaymentSystemType.ToString(); }

            public CurrencyCode CurrencyCode { get => BaseLimit.Currency.Code; }

            public string CurrencyName { get => BaseLimit.Currency.Name; }

            public CurrencyMoney MinSingleDepositAmount { get; set; }

            public CurrencyMoney MaxSingleDepositAmount { get; set; }

            public int DepositsNumberLimit { get; set; }

            public CurrencyMoney DepositsAmountLimit { get; set; }

            public int LimitPeriod { get; set; }

            /// <summary>
            /// Money values compare through Equals and integer values through inequality.
            /// HasChanges is true if any one of the five differs from BaseLimit.
            /// </summary>
            public bool IsMinSingleDepositAmountChanged { get => !MinSingleDepositAmount.Equals(BaseLimit.MinSingleDepositAmount); }

            public bool IsMaxSingleDepositAmountChanged { get => !MaxSingleDepositAmount.Equals(BaseLimit.MaxSingleDepositAmount); }

            public bool IsDepositsNumberLimitChanged { get => DepositsNumberLimit != BaseLimit.DepositsNumberLimit; }

            public bool IsDepositsAmountLimitChanged { get => !DepositsAmountLimit.Equals(BaseLimit.DepositsAmountLimit); }

            public bool IsLimitPeriodChanged { get => LimitPeriod != BaseLimit.LimitPeriod; }

            public bool HasChanges { get => IsMinSingleDepositAmountChanged || 
                        IsMaxSingleDepositAmountChanged || IsDepositsNumberLimitChanged || IsDepositsAmountLimitChanged || IsLimitPeriodChanged; }

            /// <summary>
            /// Compared against the construction-time record, not BaseLimit. For example, after
            /// ChangeBaseLimit these flags can be false while HasChanges is false too.
            /// </summary>
            public bool IsMinSingleDepositAmountDefault { get => MinSingleDepositAmount.Equals(defaultLimit.MinSingleDepositAmount); }

            public bool IsMaxSingleDepositAmountDefault { get => MaxSingleDepositAmount.Equals(defaultLimit.MaxSingleDepositAmount); }

            public bool IsDepositsNumberLimitDefault { get => DepositsNumberLimit == defaultLimit.DepositsNumberLimit; }

            public bool IsDepositsAmountLimitDefault { get => DepositsAmountLimit.Equals(defaultLimit.DepositsAmountLimit); }

            public bool IsLimitPeriodDefault { get => LimitPeriod == defaultLimit.LimitPeriod; }

            public bool IsDefault
            {
                get => IsMinSingleDepositAmountDefault &&
                        IsMaxSingleDepositAmountDefault && IsDepositsNumberLimitDefault && IsDepositsAmountLimitDefault && IsLimitPeriodDefault;
            }

            /// <summary>
            /// Set only in the constructor, so ChangeBaseLimit can never move the default.
            /// </summary>
            private readonly BLDepositLimitsEditable defaultLimit;
        }

        public ICollection<Limit> Limits { get; set; }

        public Limit SelectedLimit { get; set; }

        public bool Editable { get; set; }

        public BLUser User { get; set; }

        public bool DeletePersonalSettings { get; set; }

        /// <summary>
        /// Derived rather than stored: setting User to null turns the settings back into global
        /// ones.
        /// </summary>
        public bool IsPersonal { get => User != null; }

        public SimpleHandler Save;

        public BoolHandler OnLoadCompleted;
        public BoolHandler OnSaveCompleted;

    }
}
