/*
 * Narrows the affiliate cashier payments filter for the payment history report. It builds the same
 * transport but always sends it without a wallet selection and shows only the period and status.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
    [ClassVersion("1.2")]
    [Serializable]
    [Paging]
    internal class BLWebmasterPaymentHistoryFilter : BLAffCashierPaymentsFilter
    {
        protected BLWebmasterPaymentHistoryFilter() : base()
        {
        }

        protected BLWebmasterPaymentHistoryFilter(IServer server)
            : base(server)
        {
        }

        protected BLWebmasterPaymentHistoryFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            TWebmasterPaymentFilter filter = new TWebmasterPaymentFilter();
            InitFilter(filter);
            // Cleared after InitFilter, so any wallets written by the InitFilter chain are dropped
            // before sending.
            filter.wallets = null;
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // AccountMask and Wallets are omitted from the order list.
            return new[] { "ReportPeriodWithTime", "Status" };
        }
    }
}
