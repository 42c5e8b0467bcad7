/*
 * Turns one TWithdrawal transport record into a read-only report row for an agent's withdrawals,
 * captioned "Withdrawals". The constructor converts every transport field once into a
 * display-ready property, and the attributes on each property supply its label, category, edit
 * mask or date format. GetOrderProperties fixes the column order by property name.
 * PaymentSystemTypeId and PaymentMeansId carry no display attributes;
 * ViewAgentWithdrawalsPaymentMeansAction reads them to decide whether the payment means can be
 * opened, and which one.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks
{
    [ClassVersion("1.11")]
    internal class BLAgentCreditback : BLReportBase
    {
        protected BLAgentCreditback(TWithdrawal transport, IServer server) :
            base(transport, server)
        {
            // The agent's login comes from a BLUser built over the transport's user data, and only
            // its Name is kept.
            BLUser user = new BLUser(transport.user, server);
            AgentLogin = user.Name;
            Date = TLConverterBase.GetDateTime(transport.startDate);
            // paymentSystemType is read twice: here it becomes a TypesSelector resolved against
            // the "SYNTH_PAYMENT_SYSTEMS" dictionary for display, and further down it is kept as a
            // raw GUID for lookups.
            PaymentSystem = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, transport.paymentSystemType);
            CurrencyAmount = new CurrencyMoney(transport.orderAmount);
            PaymentMeansNubmer = TLConverter.PrepareString(transport.paymentMeansNumber);
            ExtID = TLConverter.PrepareString(transport.externalId);
            IntID = TLConverterBase.GetBaseGUID(transport.internalId);
            WalletAmount = TLConverter.GetMoney(transport.chargedAmount, false);
            CashoutID = TLConverterBase.GetBaseGUID(transport.cashoutId);
            // Status uses the "DYID_TRANSACTION_STATUSES" dictionary, the same key the withdrawal
            // filter uses for its status selector.
            Status = TLConverter.GetTypesSelector("DYID_TRANSACTION_STATUSES", server, transport.status);
            Comment = TLConverter.PrepareString(transport.comment);
            PaymentSystemTypeId = TLConverterBase.GetBaseGUID(transport.paymentSystemType);
            // PaymentMeansId is the value the view action tests against null before it enables
            // itself.
            PaymentMeansId = TLConverterBase.GetBaseGUID(transport.paymentMeansGuid);
        }

        /// <summary>
        /// Leaves every get-only property at its default value, because only the transport
        /// constructor assigns them.
        /// </summary>
        protected BLAgentCreditback()
        {
        }

        [CommonCategory]
        [DisplayText("Agent")]
        public string AgentLogin { get; }
        
        [CommonCategory]
        [EditMaskString(EditMaskKeys.Currency)]
        [DisplayText("Order amount")]
        public CurrencyMoney CurrencyAmount { get; }

        [CommonCategory]
        [EditMaskString(EditMaskKeys.Currency)]
        [DisplayText("Withdraw amount")]
        public Money WalletAmount { get; }

        [DescriptionText("Deposit payment means number")]
        [CommonCategory]
        [DisplayText("Payment means number")]
        public string PaymentMeansNubmer { get; }
        
        [DescriptionText("Deposit date")]
        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }
        
        [DescriptionText("Deposit external ID")]
        [CommonCategory]
        [DisplayText("External ID")]
        public string ExtID { get; }
        
        [DescriptionText("Deposit public ID")]
        [CommonCategory]
        [DisplayText("Public ID")]
        public BLBaseGUID IntID { get; }

        [DescriptionText("Payment system")]
        [CommonCategory]
        [DisplayText("Payment system")]
        public TypesSelector PaymentSystem { get; }

        [CommonCategory]
        [DisplayText("Cashout ID")]
        public BLBaseGUID CashoutID { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }

        [CommonCategory]
        [MemoString]
        [DisplayText("System comment")]
        public string Comment { get; }

        public BLBaseGUID PaymentSystemTypeId { get; }

        public BLBaseGUID PaymentMeansId { get; }

        public override string GetCaption() {
            return "Withdrawals";
        }

        /// <summary>
        /// Entries are property names, so renaming a property, PaymentMeansNubmer included, means
        /// changing its string here as well. PaymentSystemTypeId and PaymentMeansId are not listed.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new[] 
            {
                "AgentLogin",
                "PaymentSystem",
                "Status", 
                "Date",
                "PaymentMeansNubmer",
                "CashoutID",
                "ExtID",
                "IntID",
                "WalletAmount",
                "CurrencyAmount", 
                "Comment"
            };
        }
    }
}
