/*
 * Read-only report row for one transaction fee, built from a TTransactionFee transport. Display
 * attributes and GetOrderProperties decide which properties appear and in what order, and the user
 * is kept both as an object and as a login string for display.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// Report object whose properties are all filled in once by the transport constructor and have
    /// only getters.
    /// </summary>
    [ClassVersion("1.6")]
    internal class BLTransactionFeeFromPlayers : BLReportBase
    {
        protected BLTransactionFeeFromPlayers(TTransactionFee transport, IServer server) : base(transport, server)
        {
            // The currency is first turned into a CurrencyCode, and then cast to string for
            // display.
            CurrencyCode = (string)CurrencyExtensions.Create(transport.currency);
            FlatFee = TLConverter.GetDecimal(transport.flatFee);
            MaxFee = TLConverter.GetDecimal(transport.maxFee);
            MinFee = TLConverter.GetDecimal(transport.minFee);
            // Operation type and payment system become TypesSelector values looked up by
            // dictionary key on the given server.
            OperationType = TLConverter.GetTypesSelector("DYID_TRANSACTION_OPERATIONS", server, transport.operationType);
            PaymentSystem = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, transport.paymentSystem);
            PercentFee = TLConverter.GetDecimal(transport.percentFee);
            User = TLConverter.GetUser(transport.user, server);
            CurrencyActive = transport.currencyActive;
            // The lower and upper bounds are combined into one tuple so that they show as a single
            // "Deposit amount" column.
            DepositAmount = (TLConverter.GetDecimal(transport.lowerBound), TLConverter.GetDecimal(transport.upperBound));
        }

        /// <summary>
        /// Leaves every property at its default, so Player is derived from a null User.
        /// </summary>
        protected BLTransactionFeeFromPlayers()
        {
        }

        [CommonCategory]
        [DisplayText("Currency")]
        public string CurrencyCode { get; }

        [CommonCategory]
        [DisplayText("Flat fee")]
        [EditMaskString(EditMaskKeys.FixedPointMoney)]
        public decimal FlatFee { get; }

        [CommonCategory]
        [DisplayText("Deposit amount")]
        public (decimal, decimal) DepositAmount { get; }

        [CommonCategory]
        [DisplayText("Max fee")]
        [EditMaskString(EditMaskKeys.FixedPointMoney)]
        public decimal MaxFee { get; }

        [CommonCategory]
        [DisplayText("Min fee")]
        [EditMaskString(EditMaskKeys.FixedPointMoney)]
        public decimal MinFee { get; }

        [CommonCategory]
        [DisplayText("Payment system")]
        public TypesSelector PaymentSystem { get; }

        [CommonCategory]
        [DisplayText("Operation type")]
        public TypesSelector OperationType { get; }

        [CommonCategory]
        [DisplayText("Fee percent")]
        [EditMaskString(EditMaskKeys.FixedPointMoneyAndPercentFee)]
        public decimal PercentFee { get; }

        /// <summary>
        /// Computed on each read from User, so it needs no separate storage.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        public string Player => UserHelper.GetLogin(User);

        /// <summary>
        /// User and CurrencyActive have no display attributes, unlike the properties shown in the
        /// report.
        /// </summary>
        public BLUser User { get; }

        public bool CurrencyActive { get; }

        public override string GetCaption()
        {
            return "Transaction Fees from Players";
        }

        /// <summary>
        /// Player is left out here; BLTransactionFeeFromPlayersForPlayer adds it as its first
        /// column.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(PaymentSystem),
                nameof(OperationType),
                nameof(CurrencyCode),
                nameof(DepositAmount),
                nameof(FlatFee),
                nameof(PercentFee),
                nameof(MinFee),
                nameof(MaxFee)
            };
        }
    }
}
