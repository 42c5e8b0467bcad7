/*
 * Holds the state of a cashout form: the user's details and balances, the payment means and wallet
 * types to choose from, the amount, tax and comments, and the cashout limits. The class has no
 * logic except IsCompulsory, which is derived from OperationType. Each Action and Action<bool>
 * member is a slot that other code fills with a handler and invokes, so it links this state to
 * loading, saving and tax calculation. Setting a slot replaces any handler already stored in it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class CashoutBean
    {
        /// <summary>
        /// There are three operation kinds. Only CompulsoryCashout affects IsCompulsory.
        /// </summary>
        internal enum CashoutOperationType
        {
            Cashout,
            CompulsoryCashout,
            Payment
        }

        /// <summary>
        /// Save, WalletChanged and the On...Loaded callbacks are plain public fields, not events.
        /// Assigning one with = drops any earlier handler, and invoking one that was never set
        /// throws a NullReferenceException.
        /// </summary>
        public Action Save;

        public Action WalletChanged;

        public Action<bool> OnWalletsLoaded;

        public Action<bool> OnPaymentMeansLoaded;

        public Action<bool> OnBalanceLoaded;

        public Action<bool> OnSave;

        public Action<BLPlayerCashoutMean> ViewPaymentMeans { get; set; }

        public bool ViewPaymentMeansEnabled { get; set; }

        public BLBaseGUID PaymentSystemId { get; set; }

        public BLBaseGUID PaymentMeansId { get; set; }

        public BLUserTypes UserTypes { get; set; }

        public BLBaseGUID UserType { get; set; }

        public string UserTypeString { get; set; }

        public string UserLogin { get; set; }

        public IReadOnlyList<PlayerAttribute> PlayerAttributes { get; set; }

        public string FullName { get; set; }

        public BLBaseGUID UserStatus { get; set; }

        public BLPlayerStatus PlayerStatuses { get; set; }

        public IReadOnlyDictionary<BLBaseGUID, string> PlayerStatusNames { get; set; }

        /// <summary>
        /// Nullable, so null is a third state that is distinct from both true and false.
        /// </summary>
        public bool? TrustedUser { get; set; }

        public Money AvailableCashBalance { get; set; }

        public Money TotalDeposits { get; set; }

        public DateTime? LastDeposit { get; set; }

        public Money TotalWithdrawals { get; set; }

        public DateTime? LastWithdrawal { get; set; }

        public Money CashoutAmount { get; set; }

        /// <summary>
        /// ChargeAmount and RolledBack are plain decimals. Unlike the Money amounts, they carry no
        /// currency of their own.
        /// </summary>
        public decimal ChargeAmount { get; set; }

        public decimal RolledBack { get; set; }

        /// <summary>
        /// Invoked with the selected payment mean and the new amount, so a listener can react to
        /// both at once.
        /// </summary>
        public Action<IPaymentMean, Money> WithdrawalAmountChanged;

        public CashoutOperationType OperationType { get; set; }

        /// <summary>
        /// Derived on every read. Changing OperationType to CompulsoryCashout makes this true with
        /// no separate flag to keep in sync.
        /// </summary>
        public bool IsCompulsory
        {
            get
            {
                return OperationType == CashoutOperationType.CompulsoryCashout;
            }
        }

        public string UserComment { get; set; }

        public bool ShowComment { get; set; }

        public string AdminComment { get; set; }

        public string CommentToUser { get; set; }

        public IReadOnlyList<IPaymentMean> PaymentMeans { get; set; }

        public IReadOnlyDictionary<BLBaseGUID, BLWalletType> WalletTypes { get; set; }

        public bool CashAutoConversionFeatureEnabled { get; set; }

        public BLBaseGUID SelectedWalletType { get; set; }

        public string CurrencyCode { get; set; }

        public IFormatProvider FormatProvider { get; set; }

        public bool TaxEnabled { get; set; }

        public Money PaidTax { get; set; }

        public Money Tax { get; set; }

        /// <summary>
        /// OnTaxLoaded and CalculateTax are properties rather than fields. They are still plain
        /// delegates that callers assign and invoke directly.
        /// </summary>
        public Action<bool> OnTaxLoaded { get; set; }

        public Action<Money> CalculateTax { get; set; }
        public CashoutLimitsState CashoutLimitsState { get; set; }
    }
}
