/*
 * Describes the affiliate cashier payments filter: a payment date range, an account mask and a
 * status list, on top of the base cash-operation filter. GetTransport creates a
 * TWebmasterPaymentFilter and passes it to InitFilter. InitFilter writes the status selection and
 * the account mask, then lets the base InitFilter fill the inherited fields. GetOrderProperties
 * sets the order in which the editable properties are shown.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
    [ClassVersion("1.6")]
    [Serializable]
    [Paging]
    [TransportType(typeof(TWebmasterPaymentFilter))]
    internal class BLAffCashierPaymentsFilter : BLCashOperationListFilter
    {
        private BLDateTimeRange paymentDate;
        private string accountMask;

        /// <summary>
        /// The selectable statuses come from this dictionary, the same one
        /// BLWebmasterPaymentHistory uses to resolve a row's payment state.
        /// </summary>
        [DictionarySelector("DYID_CASHOUT_REQUEST_OPERATION_TYPE", true)]
        private ListSelector status;

        protected BLAffCashierPaymentsFilter() : base()
        {
        }

        protected BLAffCashierPaymentsFilter(IServer server) : base(server)
        {
        }

        protected BLAffCashierPaymentsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // Callers must pass a TWebmasterPaymentFilter; any other TBaseFilter makes this cast
            // throw InvalidCastException.
            TWebmasterPaymentFilter filter = (TWebmasterPaymentFilter)baseFilter;
            filter.paymentStates = TLConverter.PrepareGUIDArray(status);
            filter.wmAccount = TLConverter.PrepareString(accountMask);
            // The derived fields are written first. The same object then goes to the base
            // InitFilter for the inherited fields, and its result is returned.
            return base.InitFilter(filter);
        }

        public override object GetTransport()
        {
            TWebmasterPaymentFilter filter = new TWebmasterPaymentFilter();
            // The return value is ignored, so the filter created above is returned as InitFilter
            // left it.
            InitFilter(filter);
            return filter;
        }

        [DisplayText("Date")]
        [DescriptionText("Payment date")]
        [FilterCategory]
        public BLDateTimeRange PaymentDate
        {
            get { return paymentDate; }
            set { paymentDate = value; }
        }

        [DisplayText("Affiliate")]
        [FilterCategory]
        [EditMaskString(EditMaskKeys.CharactersLettersNumbers)]
        public string AccountMask
        {
            get { return accountMask; }
            set { accountMask = value; }
        }

        [DisplayText("Status")]
        [DescriptionText("Affiliate status")]
        [FilterCategory]
        public ListSelector Status
        {
            get { return status; }
            set { status = value; }
        }

        public override string[] GetOrderProperties()
        {
            // Property names in display order; ReportPeriodWithTime and Wallets are not declared
            // in this class, so they resolve to inherited properties.
            return new[] {"ReportPeriodWithTime", "Wallets", "AccountMask", "Status" };
        }
    }
}
