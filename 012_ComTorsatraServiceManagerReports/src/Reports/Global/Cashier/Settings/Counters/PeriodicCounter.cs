/*
 * Represents one periodic counter row built from a transport record, showing its counter type,
 * period type, period and value. The transport constructor copies the two strings directly. It
 * resolves the period type through the DYID_COUNTER_PERIOD_TYPE dictionary, the same one the
 * counters filter uses for its period type selector, and converts the value and player id with the
 * shared converters.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Counters
{
    [ClassVersion("1.0")]
    internal class PeriodicCounter : BLReportBase
    {
        public PeriodicCounter(TPeriodicCounter transport, IServer server) : base(transport, server)
        {
            CounterType = transport.counterType;
            Period = transport.period;
            PeriodType = TLConverter.GetTypesSelector("DYID_COUNTER_PERIOD_TYPE", server, transport.periodType);
            Value = TLConverter.GetDecimal(transport.value);
            PlayerId = TLConverterBase.GetBaseGUID(transport.playerId);
        }

        public PeriodicCounter()
        {
        }

        [CommonCategory]
        [DisplayText("Counter type")]
        public string CounterType { get; set; }

        [CommonCategory]
        [DisplayText("Period")]
        public string Period { get; set; }

        [CommonCategory]
        [DisplayText("Period type")]
        public TypesSelector PeriodType { get; set; }

        [CommonCategory]
        [DisplayText("Value")]
        public decimal Value { get; set; }

        /// <summary>
        /// PlayerId has no category or display text and is left out of GetOrderProperties, so it
        /// travels with the row without being one of its listed columns.
        /// </summary>
        public BLBaseGUID PlayerId { get; set; }

        public override string GetCaption()
        {
            return "Counters";
        }

        public override string[] GetOrderProperties()
        {
            // PeriodType is listed before Period, the reverse of their declaration order.
            return new[] { "CounterType", "PeriodType", "Period", "Value" };
        }
    }
}
