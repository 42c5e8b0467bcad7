/*
 * Adds a multi-currency wallet choice to the time-based period filter and sends it to the server
 * as a TWalletsRepPeriodFilter. GetTransport creates that transport object and hands it to
 * InitFilter, which writes the selected wallet ids and then lets the base class fill its own
 * fields.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters {
    [Serializable]
    [NoPaging]
    [ClassVersion("1.3")]
    internal class BLWalletsRepPeriodFilter : BLRepPeriodWithTimeFilter {


        protected BLWalletsRepPeriodFilter(IServer server) : base(server) {
        }

        protected BLWalletsRepPeriodFilter(SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) {
        }

        public override object GetTransport() {
            TWalletsRepPeriodFilter filter = new TWalletsRepPeriodFilter();
            InitFilter(filter);
            return filter;
        }

        /// <summary>
        /// The as cast yields null for any other transport type, so this must receive a
        /// TWalletsRepPeriodFilter, as GetTransport supplies; wallets starts as null and is used
        /// without a check, so it must be set before a transport is built.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter) {
            (baseFilter as TWalletsRepPeriodFilter).wallets = TLConverter.PrepareGuidArray(wallets.GetSelectedIds());
            return base.InitFilter(baseFilter);
        }

        [GeneralCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets = null;

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets {
            get {
                return wallets;
            }
            set {
                wallets = value;
            }
        }

        public override string[] GetOrderProperties() {
            return new string[] { "ReportPeriodWithTime", "Wallets" };
        }

        protected BLWalletsRepPeriodFilter() {
        }
    }
}
