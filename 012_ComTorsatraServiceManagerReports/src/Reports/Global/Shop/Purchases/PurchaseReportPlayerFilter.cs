/*
 * Purchase filter for a given set of players. Through IGUIDListFilter it receives the player ids
 * in Ids, and InitFilter writes them to playerGuids on the transport filter before the base class
 * continues. Only the four shared properties are listed for display.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Purchases
{
    [Serializable]
    [ClassVersion("1.0")]
    internal class PurchaseReportPlayerFilter : PurchaseReportFilter, IGUIDListFilter
    {
        /// <summary>
        /// Being NonSerialized, the ids are dropped when the filter is serialized, so a
        /// deserialized filter has null ids until Ids is set again.
        /// </summary>
        [NonSerialized] private BLGUIDList playerIds;

        public PurchaseReportPlayerFilter()
        {
        }

        public PurchaseReportPlayerFilter(IServer server)
            : base(server)
        {
        }

        public PurchaseReportPlayerFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public BLGUIDList Ids
        {
            get => playerIds;
            set => playerIds = value;
        }

        /// <summary>
        /// The cast relies on the caller passing a TPurchaseListFilter, as
        /// PurchaseReportFilter.GetTransport does.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TPurchaseListFilter) baseFilter).playerGuids = global::Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(playerIds);
            return base.InitFilter(baseFilter);
        }

        public override string[] GetOrderProperties()
        {
            // Ids is left out of this list, so only the shared filter properties are ordered for
            // display.
            return new string[4] {"DatePeriod", "ProductType", "PriceType", "Status"};
        }
    }
}
