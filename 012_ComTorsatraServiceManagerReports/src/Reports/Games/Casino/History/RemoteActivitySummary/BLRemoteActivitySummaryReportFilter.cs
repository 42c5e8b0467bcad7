/*
 * Builds the request filter for the remote activity summary report. It adds a currency (wallet)
 * selector to the inherited reporting period with time. GetTransport creates a
 * TWalletsRepPeriodFilter and passes it through InitFilter. InitFilter writes the selected wallet
 * ids and then lets the base class fill in the period fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivitySummary
{
    /// <summary>
    /// UI list filter for Remote Activity Summary report
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class BLRemoteActivitySummaryReportFilter : BLRepPeriodWithTimeFilter
    {
        protected BLRemoteActivitySummaryReportFilter(IServer server) : base(server) { }
        protected BLRemoteActivitySummaryReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        protected BLRemoteActivitySummaryReportFilter() { }

        /// <summary>
        /// The CurrencySelector attribute on the backing field passes WalletAttribute.External and
        /// WalletAttribute.Points to the selector.
        /// </summary>
        [field: CurrencySelector(WalletAttribute.External, WalletAttribute.Points)]
        [FilterCategory]
        [DisplayText("Currency")]
        public WalletGroupedMultiSelector Wallets { get; set; }

        public override object GetTransport()
        {
            var filter = new TWalletsRepPeriodFilter();
            InitFilter(filter);
            return filter;
        }

        /// <summary>
        /// The cast assumes the caller passes a TWalletsRepPeriodFilter, as GetTransport does; any
        /// other filter type throws InvalidCastException. Wallets must be set first, because
        /// GetSelectedIds is called on it.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TWalletsRepPeriodFilter)baseFilter).wallets = TLConverter.PrepareGUIDArray(Wallets.GetSelectedIds());
            return base.InitFilter(baseFilter);
        }

        public override string[] GetOrderProperties()
        {
            // Fixes the on-screen order of the filter fields: the period first, then the currency
            // selector.
            return new []
            {
                nameof(ReportPeriodWithTime),
                nameof(Wallets)
            };
        }
    }
}
