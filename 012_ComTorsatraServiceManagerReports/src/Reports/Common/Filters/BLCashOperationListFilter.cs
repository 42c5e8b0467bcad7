/*
 * Operation-list form of the multi-wallet period filter; it adds no fields and only changes the
 * transport type. GetTransport creates a TOperationListFilter and runs the inherited InitFilter on
 * it. That InitFilter casts to TWalletsRepPeriodFilter, so it succeeds only if
 * TOperationListFilter derives from that type.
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
    internal class BLCashOperationListFilter : BLCashWalletsRepPeriodFilter
    {
        protected BLCashOperationListFilter(ServiceManager.BizLogic.IServer server) : base(server) { }
        protected BLCashOperationListFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLCashOperationListFilter() { }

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
            // Same order as the parent: the period first, then the wallets.
            return new string[] { "ReportPeriodWithTime", "Wallets" };
        }
    }
}
