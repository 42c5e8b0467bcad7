// Stand-in for the DevExpress type DevExpress.XtraGrid.GridSummaryItem (not served here), written from the callers in this tree: called members only.
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    /// <summary>A summary shown under a column: its kind, field, format and value.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem()
        {
        }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }

        public string FieldName { get; set; }

        public string DisplayFormat { get; set; }

        public object SummaryValue { get; set; }

        public void SetSummary(SummaryItemType summaryType, string displayFormat)
        {
            SummaryType = summaryType;
            DisplayFormat = displayFormat;
        }

        /// <summary>The value put in the display format.</summary>
        public string GetDisplayText(object value, bool isFooter)
        {
            return string.IsNullOrEmpty(DisplayFormat) ? System.Convert.ToString(value) : string.Format(DisplayFormat, value);
        }
    }
}
