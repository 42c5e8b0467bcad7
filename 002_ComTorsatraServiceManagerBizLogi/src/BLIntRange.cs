/*
 * An integer range with From and To. It can be built from a TIntRange, parsed from text such as
 * "3-7", compared, sorted and written back for transport. The public properties are read-only,
 * while the IPair interface exposes object-typed setters that cast to int. Ordering and equality
 * compare From first and then To against any IPair, and Equals also accepts a string by parsing
 * it.
 */
using System;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public class BLIntRange : IComparable, IPair, ICloneable
    {
        /// <summary>
        /// ToString prints an hi of -1 as an open upper end.
        /// </summary>
        private int low;
        private int hi;

        public BLIntRange()
        {
        }

        private BLIntRange(int from, int to)
        {
            low = from;
            hi = to;
        }

        public BLIntRange(TIntRange range)
        {
            // Missing bounds in the transport range become 0.
            low = range.from.GetValueOrDefault();
            hi = range.to.GetValueOrDefault();
        }

        public int From
        {
            get { return low; }
        }

        public int To
        {
            get { return hi; }
        }

        public override int GetHashCode()
        {
            // Equal ranges give equal hashes, but swapped bounds such as 2–5 and 5–2 also share
            // one.
            return hi.GetHashCode() ^ low.GetHashCode();
        }

        public TIntRange GetIntRange()
        {
            return new TIntRange
                       {
                           to = To,
                           from = From
                       };
        }

        public int CompareTo(object obj)
        {
            var pair = obj as IPair;
            if (pair != null)
                return CompareTo(pair);
            // Anything that is not an IPair, null included, sorts before this range.
            return 1;
        }

        private int CompareTo(IPair pair)
        {
            // Example: 1–9 against 2–3 gives -1 from From alone, while 2–3 against 2–5 falls
            // through to To and also gives -1.
            var res = From.CompareTo(pair.From);
            if (res != 0)
                return res;
            return To.CompareTo(pair.To);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            var pair = obj as IPair;
            if (pair != null)
                return Equals(pair);
            var pairStr = obj as string;
            // A string is parsed and compared as a range, so "4" equals 4–4. A string that Parse
            // rejects yields null, and Equals(null) returns false.
            if (pairStr != null)
                return Equals((object)Parse(pairStr));
            return false;
        }

        private bool Equals(IPair pair)
        {
            if (From.Equals(pair.From))
                return To.Equals(pair.To);
            return false;
        }

        public Type GetInnerType()
        {
            return typeof (int);
        }

        object IPair.To
        {
            get { return hi; }
            // Casting object to int unboxes, so a value that does not hold an int throws
            // InvalidCastException.
            set { hi = (int)value; }
        }

        object IPair.From
        {
            get { return low; }
            set { low = (int)value; }
        }


        public object Clone()
        {
            return new BLIntRange { low = low, hi = hi };
        }

        public static BLIntRange Parse(string rangeString)
        {
            // Splits on both hyphen and en dash and drops empty parts, so "3-7" gives 3–7 and "5"
            // gives 5–5. More than two parts return null.
            var tempRange = rangeString.Split(new[] { '-', '–' }, StringSplitOptions.RemoveEmptyEntries);
            if (tempRange == null || tempRange.Length == 0 || tempRange.Length > 2)
                return null;
            if (tempRange.Length == 2)
                return new BLIntRange(NumericUtils.ParseInt(tempRange[0]), NumericUtils.ParseInt(tempRange[1]));
            var range = NumericUtils.ParseInt(tempRange[0]);
            return new BLIntRange(range, range);
        }

        public override string ToString()
        {
            string res = string.Empty;
            // Examples: 5–5 prints "5", 10 with hi -1 prints "10 and more", and 1000–2000 prints
            // "1,000 – 2,000" under the invariant culture.
            if (low == hi)
                res += hi.ToString("N0");
            else if (hi == -1)
                res += low.ToString("N0") + " and more";
            else
                res += string.Format("{0:N0} – {1:N0}", low, hi);
            return res;
        }
    }
}
