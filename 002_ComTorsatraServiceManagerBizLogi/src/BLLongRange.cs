/*
 * A long-valued range on the generic range base. It creates instances of its own type and formats
 * each bound with "N0", which gives group separators and no decimals, so 1234567 prints as
 * 1,234,567 under the invariant culture.
 */
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    [Serializable]
    public class BLLongRange : BaseRange<long>
    {
        public BLLongRange()
        {
        }

        public BLLongRange(BaseRange<long> range)
            : base(range)
        {
        }

        protected BLLongRange(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected override BasePair<long> CreateRange()
        {
            return new BLLongRange();
        }

        protected override string FormatValue(long value)
        {
            return value.ToString("N0");
        }
    }
}
