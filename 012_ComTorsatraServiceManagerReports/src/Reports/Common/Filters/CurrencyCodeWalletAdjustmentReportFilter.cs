/*
 * Paged adjustment-list filter that adds currency-code wallets, initiators, an amount range and
 * faces to the time-based reporting period. GetTransport creates a TAdjustmentListFilter and
 * passes it to InitFilter, which converts each selection into its transport form and then calls
 * the base InitFilter. The editor order lists period, wallets, faces, initiators and amount, the
 * same as ExternalCashAdjustmentFilter.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters {
    [Serializable]
    [Paging]
    [ClassVersion("1.1")]
    internal class CurrencyCodeWalletAdjustmentReportFilter : BLRepPeriodWithTimeFilter {
        protected CurrencyCodeWalletAdjustmentReportFilter(IServer server) : base(server) {
        }

        protected CurrencyCodeWalletAdjustmentReportFilter(SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) {
        }

        [CurrencySelector(WalletAttribute.CurrencyCode, false)]
        private WalletGroupedMultiSelector wallets = null;
        private InitiatorFilters initiatorFilters = null;
        private BLDecimalRange amount = null;
        private FaceFilter networks = null;

        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.FILTER_INITIATORS)]
        public InitiatorFilters InitiatorFilters {
            get { return initiatorFilters; }
            set { initiatorFilters = value; }
        }

        [FilterCategory]
        [DisplayText("Amount")]
        public BLDecimalRange Amount {
            get { return amount; }
            set { amount = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Networks {
            get {
                return networks;
            }
            set {
                networks = value;
            }
        }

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

        public override object GetTransport() {
            TAdjustmentListFilter filter = new TAdjustmentListFilter();
            InitFilter(filter);
            return filter;
        }

        /// <summary>
        /// The as cast gives null for any other transport type, so only a TAdjustmentListFilter
        /// works here; every field of this class is written before base.InitFilter runs on the same
        /// object.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter) {
            TAdjustmentListFilter filter = baseFilter as TAdjustmentListFilter;
            // wallets is dereferenced without a check, so the selector must be assigned before a
            // transport is built; the other three fields are handed to their converters as they
            // are.
            filter.wallets = TLConverter.PrepareGuidArray(wallets.GetSelectedIds());
            // Reads through the InitiatorFilters property, which returns the initiatorFilters
            // field unchanged.
            filter.initiators = ConvertInitiatorFilters(InitiatorFilters);
            filter.amount = TLConverter.PrepareDecimalRange(amount);
            filter.faces = TLConverter.PrepareNetworkNamesArray(networks);
            return base.InitFilter(baseFilter);
        }

        public override string[] GetOrderProperties() {
            // Names must match the property names exactly; Networks is the property behind the
            // Face selector.
            return new string[] { "ReportPeriodWithTime", "Wallets", "Networks", "InitiatorFilters", "Amount" };
        }

        protected CurrencyCodeWalletAdjustmentReportFilter() {
        }
    }
}
