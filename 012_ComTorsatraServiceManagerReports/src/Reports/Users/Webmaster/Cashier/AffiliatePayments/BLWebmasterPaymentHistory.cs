/*
 * One read-only report row of an affiliate payment, built from a TWebmasterPayment received from
 * the server. The constructor resolves the webmaster, the date and the status selector and copies
 * the counters and money totals into readonly fields. Attributed properties expose these to the
 * report grid, and GetOrderProperties fixes the column order. Webmaster and PendingAmount carry no
 * display attributes; ReversePaymentAction reads them through BLNewWebmasterPaymentRequest to
 * build a reversal request.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliatePayments
{
    [Serializable]
    [ClassVersion("1.11")]
    internal class BLWebmasterPaymentHistory : BLReportBase
    {
        private readonly BLWebmaster webmaster;
        private readonly DateTime date;
        private readonly long hits;
        private readonly long referredPlayers;
        private readonly long depositors;
        private readonly long depositsCount;
        private readonly long referredWebmasters;
        private readonly double regsPerHits;
        private readonly Money revenueFromWebmasters;
        private readonly Money revenueFromPlayers;
        private readonly Money total;
        private readonly Money cancelledPayments;
        private readonly Money paidAmount;
        private readonly Money reversedAmount;
        private readonly Money pendingAmount;
        private readonly Money adjustments;
        private readonly TypesSelector status;
        private readonly string comment;

        /// <summary>
        /// Leaves every field at its default; only a subclass or the framework can call it.
        /// </summary>
        protected BLWebmasterPaymentHistory()
        {
        }

        protected BLWebmasterPaymentHistory(TWebmasterPayment info, IServer server)
            : base(info, server)
        {
            // The webmaster, date and status are resolved through converters that take the server.
            // The status selector is built from the cashout-request dictionary with
            // info.paymentState as its selection.
            webmaster = TLConverter.GetWebmaster(info.webmaster, server);
            date = TLConverterBase.GetDateTime(info.date);
            status = TLConverter.GetTypesSelector("DYID_CASHOUT_REQUEST_OPERATION_TYPE", server, info.paymentState);
            adjustments = TLConverter.GetMoney(info.adjustments, false);

            // Counters are copied unchanged; the grid sums the long columns that carry the Summary
            // attribute.
            hits = info.hits;
            referredPlayers = info.referredPlayers;
            depositors = info.depositors;
            depositsCount = info.depositsCount;
            referredWebmasters = info.referredWebmasters;
            // Shown with a percent header, but taken as received, with no calculation here.
            regsPerHits = info.regsPerHits;
            revenueFromWebmasters = TLConverter.GetMoney(info.revenueFromWebmasters, false);
            revenueFromPlayers = TLConverter.GetMoney(info.revenueFromPlayers, false);
            total = TLConverter.GetMoney(info.total, false);
            cancelledPayments = TLConverter.GetMoney(info.cancelledPayments, false);
            paidAmount = TLConverter.GetMoney(info.paidAmount, false);
            // Note the mapping: ReversedAmount, shown as "Canceled amount", comes from
            // info.cancelledAmount. CancelledPayments comes from info.cancelledPayments; the two
            // are separate values.
            reversedAmount = TLConverter.GetMoney(info.cancelledAmount, false);
            pendingAmount = TLConverter.GetMoney(info.pendingAmount, false);
            comment = info.comment;
        }

        [DisplayText("Affiliate")]
        [CommonCategory(), ShowLinkButton]
        public AffiliateExplorerLink Account
        {
            // A new link object is created on every read, wrapping the stored webmaster.
            get { return new AffiliateExplorerLink(webmaster); }
        }

        [DisplayText("Date")]
        [DescriptionText("Payment date")]
        [CommonCategory]
        [DisplayFormatString("G")]
        public DateTime Date
        {
            get { return date; }
        }

        /// <summary>
        /// Hits and the four count columns below are summed in the grid's summary row; money and
        /// ratio columns have no summary.
        /// </summary>
        [DisplayText("Hits")]
        [CommonCategory]
        [Summary(SummaryType.Sum)]
        public long Hits
        {
            get { return hits; }
        }

        [DisplayText("Referred \nplayers")]
        [DescriptionText("Referred players number")]
        [CommonCategory]
        [Summary(SummaryType.Sum)]
        public long ReferredPlayers
        {
            get { return referredPlayers; }
        }

        [DisplayText("Number of depositors")]
        [CommonCategory]
        [Summary(SummaryType.Sum)]
        public long Depositors
        {
            get { return depositors; }
        }

        [DisplayText("Number of deposits")]
        [CommonCategory]
        [Summary(SummaryType.Sum)]
        public long DepositsCount
        {
            get { return depositsCount; }
        }

        [DisplayText("Referred \naffiliates")]
        [DescriptionText("Referred affiliates number")]
        [CommonCategory]
        [Summary(SummaryType.Sum)]
        public long ReferredWebmasters
        {
            get { return referredWebmasters; }
        }

        /// <summary>
        /// The numeric mask only formats the value; the stored double is not changed.
        /// </summary>
        [DisplayText("Registrations/Hits %")]
        [CommonCategory]
        [EditMaskString(EditMaskKeys.FormatNumeric)]
        public double RegsPerHits
        {
            get { return regsPerHits; }
        }

        /// <summary>
        /// AmountNegative masks are used on every money column here, so negative totals such as
        /// reversals display as entered.
        /// </summary>
        [DisplayText("Revenue from \nplayers")]
        [CommonCategory]
        [EditMaskString(EditMaskKeys.AmountNegative)]
        public Money RevenueFromPlayers
        {
            get { return revenueFromPlayers; }
        }

        [DisplayText("Adjustments")]
        [CommonCategory]
        [EditMaskString(EditMaskKeys.AmountNegative)]
        public Money Adjustments
        {
            get { return adjustments; }
        }

        [DisplayText("Revenue from \naffiliates")]
        [CommonCategory]
        [EditMaskString(EditMaskKeys.AmountNegative)]
        public Money RevenueFromWebmasters
        {
            get { return revenueFromWebmasters; }
        }

        [DisplayText("Total")]
        [CommonCategory]
        [EditMaskString(EditMaskKeys.AmountNegative)]
        public Money Total
        {
            get { return total; }
        }

        [DisplayText("Canceled payments")]
        [CommonCategory]
        [EditMaskString(EditMaskKeys.AmountNegative)]
        public Money CancelledPayments
        {
            get { return cancelledPayments; }
        }

        [DisplayText("Paid amount")]
        [CommonCategory]
        [EditMaskString(EditMaskKeys.AmountNegative)]
        public Money PaidAmount
        {
            get { return paidAmount; }
        }

        [DisplayText("Canceled amount")]
        [CommonCategory]
        [EditMaskString(EditMaskKeys.AmountNegative)]
        public Money ReversedAmount
        {
            get { return reversedAmount; }
        }

        /// <summary>
        /// Selected holds the state id; ReversePaymentAction compares it with the opened cashout
        /// status.
        /// </summary>
        [DisplayText("Payment status")]
        [CommonCategory]
        public TypesSelector Status
        {
            get { return status; }
        }

        [DisplayText("Comment")]
        [MemoString()]
        [CommonCategory]
        public string Comment
        {
            get { return comment; }
        }

        /// <summary>
        /// Has no display attributes, so it is not a grid column; it is read when a reversal
        /// request is built.
        /// </summary>
        public BLWebmaster Webmaster
        {
            get { return webmaster; }
        }

        /// <summary>
        /// Kept out of the grid for the same reason. It is the amount sent to the server in
        /// BLNewWebmasterPaymentRequest.
        /// </summary>
        public Money PendingAmount
        {
            get { return pendingAmount; }
        }

        public override string GetCaption()
        {
            // The row's caption is the webmaster's caption; a null webmaster throws here.
            return webmaster.GetCaption();
        }

        public override string[] GetOrderProperties()
        {
            // Adjustments is declared before RevenueFromWebmasters but listed after it, so this
            // array, not declaration order, decides the column order.
            return new[]
                {
                    "Account", "Date", "Hits",
                    "ReferredPlayers", "Depositors", "DepositsCount", "ReferredWebmasters",
                    "RegsPerHits", "RevenueFromPlayers", "RevenueFromWebmasters", "Adjustments",
                    "CancelledPayments", "Total", "PaidAmount", "ReversedAmount", "Status",
                    "Comment"
                };
        }
    }
}
