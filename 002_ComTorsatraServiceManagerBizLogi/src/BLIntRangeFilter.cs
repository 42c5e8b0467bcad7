/*
 * Integer range filter built on BaseRange<Int32>. It formats bounds as whole numbers with group
 * separators and clones through CreateRange.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    [Serializable]
    public class BLIntRangeFilter : BaseRange<Int32>
    {
        public BLIntRangeFilter() {}

        public BLIntRangeFilter(Int32? from, Int32? to, Boolean useValuesAndMoreStringFormat = false)
        {
            From = from;
            To = to;
            UseValueAndMoreToStringFormat = useValuesAndMoreStringFormat;
            // AndMoreValue is set to -1 only in this constructor. The other constructors leave it
            // at its default.
            AndMoreValue = -1;
        }

        /// <summary>
        /// Copies only the two bounds from BLIntRange. The display flags keep their defaults.
        /// </summary>
        public BLIntRangeFilter(BLIntRange intRange)
        {
            From = intRange.From;
            To = intRange.To;
        }

        protected BLIntRangeFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) { }

        protected override BasePair<Int32> CreateRange()
        {
            return new BLIntRangeFilter();
        }

        protected override String FormatValue(Int32 value)
        {
            // "N0" uses the current culture's group separator and no decimals, so 1234567 prints
            // as "1,234,567" under en-US.
            return value.ToString("N0");
        }
    }
}
