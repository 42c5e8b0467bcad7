/*
 * Produces one grand summary for a column by wrapping a single SummaryItemValue built from the
 * tag's key and type, and passes every call through to it. Values are left out when their key
 * differs from the tag's key, or from the first value's key when the tag's key is null.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor;
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.SummaryItem
{
    internal class TotalSummaryItem : ISummaryItem, IFormattable
    {
        private readonly SummaryItemValue value;

        public TotalSummaryItem(SummaryItemTag tag)
        {
            value = new SummaryItemValue(tag.ZeroMoney, tag.SummaryItemType);
        }

        public DevExpress.Data.SummaryItemType SummaryItemType => value.SummaryItemType;

        public void Calculate(ISummableValue value)
        {
            // this.value is the field, which the parameter of the same name shadows.
            this.value.Calculate(value);
        }

        public void DoFinalize()
        {
            value.DoFinalize();
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            return HTMLTools.CutAllTags(value.ToString(formatProvider));
        }

        public string ToColoredString(IFormatProvider formatProvider)
        {
            return value.ToString(formatProvider);
        }
    }
}
