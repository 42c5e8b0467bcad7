/*
 * Accumulates one summary result for values that share a single key. Calculate keeps the smallest
 * or largest value for Min and Max, adds values for every other type, and counts each value it
 * accepts. DoFinalize then turns an Average sum into a mean, so it must follow the last Calculate.
 * Values whose key differs from the first accepted one are dropped.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Data;
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.SummaryItem
{
    internal class SummaryItemValue
    {
        /// <summary>
        /// Optional key filter. When it is null, the first value's key becomes the only key
        /// accepted.
        /// </summary>
        private readonly ISummableValueKey key;

        private int count;

        public SummaryItemValue(ISummableValueKey key, SummaryItemType summaryItemType)
        {
            this.key = key;
            SummaryItemType = summaryItemType;
        }

        public SummaryItemValue(SummaryItemType summaryItemType)
            : this(null, summaryItemType)
        {
        }

        public ISummableValue Value { get; private set; }

        public SummaryItemType SummaryItemType { get; }

        public void Calculate(ISummableValue other)
        {
            if (Value == null)
            {
                if (key == null || key.Equals(other.Key))
                {
                    Value = other;
                    count++;
                }
                return;
            }

            if (!Value.Key.Equals(other.Key))
            {
                return;
            }

            if (SummaryItemType == SummaryItemType.Min)
            {
                if (other.CompareTo(Value) < 0)
                {
                    Value = other;
                }
            }
            else if (SummaryItemType == SummaryItemType.Max)
            {
                if (other.CompareTo(Value) > 0)
                {
                    Value = other;
                }
            }
            else
            {
                Value = Value.Add(other);
            }
            count++;
        }

        public void DoFinalize()
        {
            if (SummaryItemType == SummaryItemType.Average
                && Value != null
                && count > 0)
            {
                // Example: values 10 and 20 give a Value of 30 with count 2, so the mean is 30
                // divided by 2, which is 15.
                Value = Value.Divide(count);
            }
        }

        public string ToString(IFormatProvider provider)
        {
            if (Value == null)
            {
                return string.Empty;
            }
            // For Count, the number of accepted values is shown in place of the value, followed by
            // the key. Three values print as 3 and their key.
            return string.Format(provider, "{0} {1}", SummaryItemType == SummaryItemType.Count ? count : (object)Value, Value.Key);
        }
    }
}
