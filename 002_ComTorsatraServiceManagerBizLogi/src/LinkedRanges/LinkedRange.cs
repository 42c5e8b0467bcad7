/*
 * Immutable decimal range whose upper bound may be null; each Create method returns a new range
 * with one bound replaced or both moved.
 */
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.BizLogic.LinkedRanges
{
    public class LinkedRange : ICloneable<LinkedRange>
    {
        /// <summary>
        /// A single value v becomes the range from v to v.
        /// </summary>
        public LinkedRange(decimal value) : this(value, value)
        {
        }
        public LinkedRange(decimal from, decimal? to)
        {
            From = from;
            To = to;
        }

        public decimal From { get;}
        public decimal? To { get; }
        public LinkedRange Clone()
        {
            return new LinkedRange(From, To);
        }
        public LinkedRange CreateToRange(decimal? to)
        {
            return new LinkedRange(From, to);
        }
        public LinkedRange CreateFromRange(decimal from)
        {
            return new LinkedRange(from, To);
        }

        /// <summary>
        /// Moves both bounds and keeps a null upper bound null: 5 to 10 shifted by 3 gives 8 to 13,
        /// and 5 to null gives 8 to null.
        /// </summary>
        public LinkedRange CreateShiftedRange(decimal shift)
        {
            return new LinkedRange(From + shift, 
                To != null ? (decimal?)To + shift : null);
        }

        public LinkedRange CreateSingleRange()
        {
            return new LinkedRange(From);
        }
    }
}
