/*
 * Aggregates values into a separate running summary for each distinct key, so a column holding
 * several keys gets one result per key. Calculate sends each value to the SummaryItemValue for its
 * key and creates that entry the first time the key appears. DoFinalize must run after the last
 * value so that averages get divided. ToString or ToColoredString then renders the results. A
 * single key renders alone, while several are sorted with the injected comparer and joined by
 * semicolons.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor;
using DevExpress.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.SummaryItem
{
    public class GroupSummaryItem : ISummaryItem, IFormattable
    {
        private readonly IComparer<ISummableValueKey> moneyComparer;
        private readonly IDictionary<ISummableValueKey, SummaryItemValue> values;

        public GroupSummaryItem(SummaryItemType summaryItemType, IComparer<ISummableValueKey> moneyComparer)
        {
            SummaryItemType = summaryItemType;
            this.moneyComparer = moneyComparer;
            values = new Dictionary<ISummableValueKey, SummaryItemValue>();
        }

        public SummaryItemType SummaryItemType { get; }

        public void Calculate(ISummableValue value)
        {
            var key = value.Key;
            // Keys are matched by the key type's own equality and hash code. The entry is built
            // without a key filter, so it takes this first value and its key.
            if (!values.ContainsKey(key))
            {
                values[key] = new SummaryItemValue(SummaryItemType);
            }
            values[key].Calculate(value);
        }

        public void DoFinalize()
        {
            foreach (var value in values.Values)
            {
                value.DoFinalize();
            }
        }

        /// <summary>
        /// Strips HTML tags from the colored text. Only the provider affects the output, not the
        /// format argument.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            return HTMLTools.CutAllTags(ToString(formatProvider));
        }

        public string ToColoredString(IFormatProvider formatProvider)
        {
            return ToString(formatProvider);
        }

        private string ToString(IFormatProvider formatProvider)
        {
            // With no values, the code skips this branch and joins an empty list, which gives an
            // empty string.
            if (values.Count == 1)
            {
                return values.Values.First().ToString(formatProvider);
            }

            var valuesSorted = new List<SummaryItemValue>(values.Values);
            valuesSorted.Sort((x, y) => moneyComparer.Compare(x.Value.Key, y.Value.Key));

            return string.Join(
                "; ",
                valuesSorted.Select(value => value.ToString(formatProvider))
            );
        }
    }
}
