/*
 * Read-only report row for one deposit-limit setting, built from a TDepositLimits transport
 * record. The constructor converts the user, the money amounts, the payment-system selector and
 * the currency code, then looks up the currency's display name. Attributed properties supply grid
 * captions, category, money edit masks and disabled totals, and GetOrderProperties fixes the
 * column order. User, CurrencyActive and CurrencyCode have no display attributes;
 * DepositLimitsActionLogic reads PaymentSystemType and CurrencyCode from a row to preselect the
 * matching limit.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    [ClassVersion("1.9")]
    internal class BLDepositLimits : BLReportBase
    {
        /// <summary>
        /// Protected, so rows come from subclasses such as BLDepositLimitsForPlayer.
        /// </summary>
        protected BLDepositLimits(TDepositLimits transport, IServer server) : base(transport, server)
        {
            User = TLConverter.GetUser(transport.user, server);
            DepositsAmountLimit = new CurrencyMoney(transport.depositsAmountLimit);
            DepositsNumberLimit = transport.depositsNumberLimit;
            LimitPeriod = transport.limitPeriod;
            MinSingleDepositAmount = new CurrencyMoney(transport.minSingleDepositAmount);
            MaxSingleDepositAmount = new CurrencyMoney(transport.maxSingleDepositAmount);
            PaymentSystemType = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, transport.paymentSystemType);
            CurrencyCode = transport.currency.Create();
            // CurrencyCode must be assigned first because the name table is indexed by it.
            CurrencyName = SessionData.CurrencyNames[CurrencyCode];
            CurrencyActive = transport.currencyActive;
        }

        /// <summary>
        /// Leaves every property at its default; subclasses' parameterless constructors chain to
        /// it.
        /// </summary>
        protected BLDepositLimits()
        {
        }

        public override string GetCaption()
        {
            return "Deposit Limits Settings";
        }

        [CommonCategory]
        [DisplayText("Deposit amount")]
        [EditMaskString(EditMaskKeys.Money)]
        [DisableTotalSummary]
        public CurrencyMoney DepositsAmountLimit { get; }

        [CommonCategory]
        [DisplayText("Deposits number")]
        public int DepositsNumberLimit { get; }

        /// <summary>
        /// Length of the window the limits apply to, in hours according to the caption.
        /// </summary>
        [CommonCategory]
        [DisplayText("Limit period, h")]
        public int LimitPeriod { get; }

        [CommonCategory]
        [DisplayText("Max single deposit amount")]
        [EditMaskString(EditMaskKeys.Money)]
        [DisableTotalSummary]
        public CurrencyMoney MaxSingleDepositAmount { get; }

        /// <summary>
        /// Uses the integer money mask, unlike the other amount columns.
        /// </summary>
        [CommonCategory]
        [DisplayText("Min single deposit amount")]
        [EditMaskString(EditMaskKeys.MoneyInt)]
        [DisableTotalSummary]
        public CurrencyMoney MinSingleDepositAmount { get; }

        /// <summary>
        /// Computed on each read from User, so it shows the name of the user converted in the
        /// constructor.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        public string Player => User.Name;

        [CommonCategory]
        [DisplayText("Payment system")]
        public TypesSelector PaymentSystemType { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        public string CurrencyName { get; }

        public BLUser User { get; }

        public bool CurrencyActive { get; }

        public CurrencyCode CurrencyCode { get; }

        /// <summary>
        /// Display order of the seven shown columns; Player is absent here and is put first by
        /// BLDepositLimitsForPlayer.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(PaymentSystemType),
                nameof(CurrencyName),
                nameof(MinSingleDepositAmount),
                nameof(MaxSingleDepositAmount),
                nameof(DepositsNumberLimit),
                nameof(DepositsAmountLimit),
                nameof(LimitPeriod),
            };
        }
    }
}
