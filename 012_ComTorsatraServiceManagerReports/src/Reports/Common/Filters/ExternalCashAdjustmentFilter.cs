/*
 * Paged adjustment filter that adds only a face selection to BLBaseAdjustmentFilter; InitFilter
 * writes the selected faces into the transport and then passes it to the base class for everything
 * else.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters {

    [Serializable]
    [Paging]
    [ClassVersion("1.1")]
    internal class ExternalCashAdjustmentFilter : BLBaseAdjustmentFilter {

        protected ExternalCashAdjustmentFilter(IServer server) : base(server) {
        }

        protected ExternalCashAdjustmentFilter(SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) {
        }

        private FaceFilter networks = null;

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

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter) {
            // The transport must be a TAdjustmentListFilter, because the as cast gives null
            // otherwise and the next line would throw.
            TAdjustmentListFilter filter = baseFilter as TAdjustmentListFilter;
            filter.faces = TLConverter.PrepareNetworkNamesArray(networks);
            return base.InitFilter(baseFilter);
        }

        public override string[] GetOrderProperties() {
            // Same order as CurrencyCodeWalletAdjustmentReportFilter, so both adjustment reports
            // lay out their filters alike.
            return new string[] { "ReportPeriodWithTime", "Wallets", "Networks", "InitiatorFilters", "Amount" };
        }

        protected ExternalCashAdjustmentFilter() {
        }
    }
}
