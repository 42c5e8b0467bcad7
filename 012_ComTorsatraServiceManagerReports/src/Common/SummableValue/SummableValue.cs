/*
 * Holds an integer amount together with a summable value key. Add and Divide return new instances
 * that keep this key, so a value never changes once built.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    internal class SummableValue : ISummableValue, IComparable, IFormattable
    {
        private readonly int value;

        public SummableValue(SummableValueType type, int value)
        {
            Key = new SummableValueKey(type);
            this.value = value;
        }

        private SummableValue(ISummableValueKey key, int value)
        {
            Key = key;
            this.value = value;
        }

        /// <summary>
        /// obj must be a SummableValue. Another type throws InvalidCastException, and null throws
        /// NullReferenceException when its value is read.
        /// </summary>
        public int CompareTo(object? obj)
        {
            SummableValue? that = (SummableValue)obj;
            return value.CompareTo(that.value);
        }

        /// <summary>
        /// Both arguments are ignored. N0 uses the current culture, so 1234567 prints as 1,234,567
        /// under en-US.
        /// </summary>
        public string ToString(string? format, IFormatProvider? formatProvider) =>
            value.ToString("N0");

        public ISummableValue Add(ISummableValue? value)
        {
            SummableValue? that = (SummableValue)value;
            // Only this instance's Key is kept, and the argument's Key is not compared. The
            // argument must be a SummableValue, with the same cast rules as CompareTo.
            return new SummableValue(Key, this.value + that.value);
        }

        /// <summary>
        /// Integer division truncates toward zero, so 7 / 2 gives 3. A count of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public ISummableValue Divide(int count) => new SummableValue(Key, value / count);

        public ISummableValueKey Key { get; }
    }
}
