/*
 * Turns one TDeposit transport record into a read-only report row for an agent's deposits,
 * captioned "Deposits". The constructor converts each transport field once. The attributes on the
 * properties supply labels, categories, masks and the date format, and GetOrderProperties fixes
 * the column order by property name. PaymentSystemTypeId and PaymentMeansId carry no display
 * attributes and feed ViewAgentDepositPaymentMeansAction. Through INewContextObject the row also
 * exposes ContextId, the depositing agent's GUID.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits
{
    [ClassVersion("1.10")]
    internal class BLAgentDeposit : BLReportBase, INewContextObject
    {
        protected BLAgentDeposit(TDeposit transport, IServer server) :
            base(transport, server)
        {
            BLUser user = new BLUser(transport.user, server);
            AgentLogin = user.Name;
            // ContextId takes the GUID of the same BLUser whose name fills AgentLogin, so both
            // describe the agent on the transport.
            ContextId = user.Guid;
            Date = TLConverterBase.GetDateTime(transport.startDate);
            PaymentSystem = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, transport.paymentSystemType);
            CurrencyAmount = new CurrencyMoney(transport.orderAmount);
            // The string fields here are copied straight from the transport, and the external ID
            // comes from externalId1.
            PaymentMeansNubmer = transport.paymentMeansNumber;
            // The wallet amount comes from topUpAmount, while CurrencyAmount above wraps
            // orderAmount.
            WalletAmount = TLConverter.GetMoney(transport.topUpAmount, false);
            ExtID = transport.externalId1;
            IntID = TLConverterBase.GetBaseGUID(transport.internalId);
            Comment = transport.comment;
            DepositDetails = transport.depositDetails;
            // The payment system GUID is kept raw, next to the PaymentSystem selector built from
            // the same field, for the payment means lookup.
            PaymentSystemTypeId = TLConverterBase.GetBaseGUID(transport.paymentSystemType);
            PaymentMeansId = TLConverterBase.GetBaseGUID(transport.paymentMeansGuid);
        }

        /// <summary>
        /// Leaves every get-only property, ContextId included, at its default value.
        /// </summary>
        protected BLAgentDeposit()
        {
        }

        [CommonCategory]
        [DisplayText("Agent")]
        public string AgentLogin { get; }

        [CommonCategory]
        [DisplayText("Order amount")]
        [EditMaskString(EditMaskKeys.Currency)]
        public CurrencyMoney CurrencyAmount { get; }

        [CommonCategory]
        [DisplayText("Top-up amount")]
        [EditMaskString(EditMaskKeys.Currency)]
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
        [MemoString]
        [DisplayText("System comment")]
        public string Comment { get; }

        [CommonCategory]
        [MemoString]
        [DisplayText("Deposit details")]
        public string DepositDetails { get; }

        public BLBaseGUID PaymentSystemTypeId { get; }

        public BLBaseGUID PaymentMeansId { get; }

        public BLGUID ContextId { get; }

        public override string GetCaption()
        {
            return "Deposits";
        }

        /// <summary>
        /// Entries are property names, so a renamed property needs its string changed here. The two
        /// ID properties and ContextId are not listed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] 
            {
                "AgentLogin",
                "Date",
                "PaymentSystem",
                "PaymentMeansNubmer",
                "ExtID",
                "IntID",
                "CurrencyAmount", 
                "WalletAmount", 
                "DepositDetails", 
                "Comment"
            };
        }
    }
}
