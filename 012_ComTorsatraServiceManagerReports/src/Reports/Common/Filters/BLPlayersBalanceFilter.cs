/*
 * Adds a context choice to the tokens accounting filter. The inherited GetTransport builds a
 * TAccountingFilter and calls InitFilter, which by virtual dispatch lands in this override. The
 * override turns the selector into a boolean byMoneyType and then chains to the inherited
 * InitFilter on the same object.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Фильтр для учетного отчета который содержит поле отображения контекста.
    /// </summary>
    [NoPaging()]
    [ClassVersion("1.4")]
    [Serializable()]
    internal class BLPlayersBalanceFilter : BLCashTokensAccountingFilter
    {
        [DictionarySelector("SYNTH_ACCOUNTING_OPERATIONS_CONTEXT", false)]
        TypesSelector byMoneyType = null;

        protected BLPlayersBalanceFilter(ServiceManager.BizLogic.IServer server) : base(server)
        {
            // Only the server constructor presets the context, to the BooleanGuids.False choice;
            // the other constructors set no default here.
            byMoneyType.Selected = BooleanGuids.False;
        }
        protected BLPlayersBalanceFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLPlayersBalanceFilter() { }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            TAccountingFilter tFilter = (TAccountingFilter)baseFilter;
            // Comparing with true collapses the nullable result: true stays true, while false and
            // null both become false.
            tFilter.byMoneyType = TLConverter.PrepareNullableBool(byMoneyType) == true;
            base.InitFilter(tFilter);

            return tFilter;
        }

        [FilterCategory()]
        [DisplayText("Context")]
        public TypesSelector ByMoneyType
        {
            get { return byMoneyType; }
            set { byMoneyType = value; }
        }

        public override string[] GetOrderProperties()
        {
            // ByMoneyType sits between the wallet and the reporting period.
            return new string[] { "Wallet", "ByMoneyType", "ReportPeriodWithTime" };
        }
    }
}
