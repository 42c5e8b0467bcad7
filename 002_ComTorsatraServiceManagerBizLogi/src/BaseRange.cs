/*
 * Range over a value type that prints itself either in the base pair format or as an open-ended
 * range whose end marker reads "and more". CopyTo carries the chosen format and the marker value
 * to another range along with the base bounds.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public abstract class BaseRange<T> : BasePair<T>
        where T : struct
    {
        private ToStringFormat toStringFormat;

        private T andMoreValue;

        protected BaseRange()
            : base()
        {
        }

        protected BaseRange(T? from, T? to)
            : base(from, to)
        {
        }

        protected BaseRange(BasePair<T> range)
            : base(range)
        {
        }

        public override void CopyTo(BasePair<T> pair)
        {
            base.CopyTo(pair);
            // The target must be a BaseRange<T>; any other BasePair<T> makes this cast throw
            // InvalidCastException.
            BaseRange<T> r = (BaseRange<T>)pair;
            r.toStringFormat = this.toStringFormat;
            r.andMoreValue = this.andMoreValue;
        }

        protected BaseRange(SerializationInfo info, StreamingContext ctx)
            : base(info, ctx)
        {
        }

        public bool UseValueAndMoreToStringFormat
        {
            get { return this.toStringFormat == ToStringFormat.VALUES_AND_MORE; }
            set { this.toStringFormat = value ? ToStringFormat.VALUES_AND_MORE : ToStringFormat.VALUES; }
        }

        public T AndMoreValue
        {
            get { return this.andMoreValue; }
            set { this.andMoreValue = value; }
        }

        public override string ToString()
        {
            if (this.toStringFormat == ToStringFormat.VALUES)
            {
                return base.ToString();
            }

            // With From 5 and AndMoreValue 100, a To of 100 prints "5 and more", a To of 20 prints
            // "5 – 20" (each number through FormatValue), and a null To prints "5 – (none)".
            string result = From.HasValue ? FormatValue(From.Value) : "(none)";
            if (To.HasValue == false)
            {
                result += " – (none)";
            }
            else if (To.Equals(this.andMoreValue))
            {
                result += " and more";
            }
            else
            {
                result += " – " + FormatValue(To.Value);
            }
            return result;
        }

        private enum ToStringFormat
        {
            VALUES,
            VALUES_AND_MORE,
        }
    }
}
