/*
 * Accounting filter with a single-currency choice, whose selector attribute limits the options to
 * accountable wallets of club games. GetTransport builds a TAccountingFilter and InitFilter writes
 * the chosen wallet into it before the base class adds its own fields. Unlike the wallet period
 * filter, the currency comes before the period in the editor order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters {

    [Serializable]
    [NoPaging]
    [ClassVersion("1.1")]
    internal class ClubGameWalletAccountingReportFilter : AccountingFilter {
        
        protected ClubGameWalletAccountingReportFilter(IServer server) : base(server) {
        }

        protected ClubGameWalletAccountingReportFilter(SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) {
        }

        protected ClubGameWalletAccountingReportFilter() {
        }

        [CurrencySelector(WalletAttribute.Accountable, GameMetaType.Club)]
        private WalletGroupedSingleSelector wallet = null;

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet {
            get {
                return wallet;
            }
            set {
                wallet = value;
            }
        }

        public override object GetTransport() {
            TAccountingFilter filter = new TAccountingFilter();
            InitFilter(filter);
            return filter;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter) {
            // A transport of any other type makes this null and the next line throws, so callers
            // must pass a TAccountingFilter, as GetTransport does.
            TAccountingFilter filter = baseFilter as TAccountingFilter;
            // The selector itself, not a list of ids, goes to TLConverter.PrepareSelected,
            // matching the single-choice selector.
            filter.wallet = TLConverter.PrepareSelected(wallet);
            return base.InitFilter(filter);
        }

        public override string[] GetOrderProperties() {
            return new string[] { "Wallet", "ReportPeriodWithTime" };
        }
    }
}
