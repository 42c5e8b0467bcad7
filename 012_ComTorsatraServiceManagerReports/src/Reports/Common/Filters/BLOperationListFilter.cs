/*
 * Operation-list filter built on the multi-wallet period base, adding no fields of its own.
 * GetTransport creates a TOperationListFilter and runs the inherited InitFilter on it, so every
 * value it carries comes from BLWalletsRepPeriodFilter and its bases.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    [NoPaging()]
    [ClassVersion("1.2")]
    [Serializable()]
    internal class BLOperationListFilter : BLWalletsRepPeriodFilter
    {
        protected BLOperationListFilter(ServiceManager.BizLogic.IServer server) : base(server) { }
        protected BLOperationListFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLOperationListFilter() { }

        /// <summary>
        /// Возвращает TL-объект заполненный данными
        /// </summary>
        public override object GetTransport()
        {
            TOperationListFilter tFilter = new TOperationListFilter();
            InitFilter(tFilter);

            return tFilter;
        }

        public override string[] GetOrderProperties()
        {
            // The period first, then the wallets, the same order as the cash operation-list
            // filter.
            return new string[] { "ReportPeriodWithTime", "Wallets" };
        }
    }
}
