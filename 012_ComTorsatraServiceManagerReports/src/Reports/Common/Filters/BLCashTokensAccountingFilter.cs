using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Фильтр запроса учетной информации в разрезе кошельков по операциям за выбраный период, с выбором одного кошелька.
    /// </summary>
    [NoPaging()]
    [ClassVersion("1.3")]
    [Serializable()]
    internal class BLCashTokensAccountingFilter : BLAccountingFilter
    {
        /// <summary>
        /// This class adds no fields. The wallet and period are handled entirely by
        /// BLAccountingFilter.
        /// </summary>
        protected BLCashTokensAccountingFilter(IServer server) : base(server) { }
        protected BLCashTokensAccountingFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLCashTokensAccountingFilter() { }

        /// <summary>
        /// Возвращает TL-объект заполненный данными
        /// </summary>
        public override object GetTransport()
        {
            // A fresh TAccountingFilter is built on every call. InitFilter, including any subclass
            // override, fills every field.
            TAccountingFilter tFilter = new TAccountingFilter();
            InitFilter(tFilter);

            return tFilter;
        }

        public override string[] GetOrderProperties()
        {
            // These names refer to properties inherited from BLAccountingFilter and must match
            // them exactly.
            return new string[] { "Wallet", "ReportPeriodWithTime" };
        }
    }
}
