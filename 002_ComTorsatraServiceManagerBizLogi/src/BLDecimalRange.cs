/*
 * A decimal range that passes each bound through RoundValue whenever it is set, and prints itself
 * as "[from / to]" with "(none)" for an absent bound. The setters call RoundNullValue, which
 * leaves null unchanged and otherwise calls the virtual RoundValue. A subclass can therefore
 * change the stored precision of both bounds by overriding that one method.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    [Serializable]
    public class BLDecimalRange : BaseRange<decimal>
    {
        public BLDecimalRange()
        {
        }

        public BLDecimalRange(decimal? from, decimal? to)
            : base(from, to)
        {
        }

        public BLDecimalRange(BaseRange<decimal> range)
            : base(range)
        {
        }

        protected BLDecimalRange(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected override BasePair<decimal> CreateRange()
        {
            return new BLDecimalRange();
        }

        public override decimal? From
        {
            get { return base.From; }
            set { base.From = RoundNullValue(value); }
        }

        public override decimal? To
        {
            get { return base.To; }
            set { base.To = RoundNullValue(value); }
        }

        protected virtual decimal RoundValue(decimal value)
        {
            // Delegates to NumericUtils.TruncateTo2DecimalPlaces. Overriding this method changes
            // what both the From and To setters store.
            return NumericUtils.TruncateTo2DecimalPlaces(value);
        }

        private decimal? RoundNullValue(decimal? value)
        {
            if (value == null)
                return null;
            return RoundValue(value.Value);
        }

        protected override string FormatValue(decimal value)
        {
            // The "n" format adds group separators and the culture's default number of decimals.
            // Under the invariant culture, 1234.5 prints as 1,234.50.
            return value.ToString("n");
        }

        private string FormatNullValue(decimal? value)
        {
            if (value == null)
                return "(none)";
            return FormatValue(value.Value);
        }

        public override string ToString()
        {
            // Example under the invariant culture: From 5 and To null print as "[5.00 / (none)]".
            return "[" + FormatNullValue(From) + " / " + FormatNullValue(To) + "]";
        }
    }
}
