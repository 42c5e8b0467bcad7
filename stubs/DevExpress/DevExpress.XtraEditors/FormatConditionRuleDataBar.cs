// Stand-in for the DevExpress type DevExpress.XtraEditors.FormatConditionRuleDataBar (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A format rule drawing a bar whose length shows a cell's value between Minimum and Maximum.</summary>
    public class FormatConditionRuleDataBar
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool AllowNegativeAxis { get; set; } = true;

        public decimal Minimum { get; set; }

        public decimal Maximum { get; set; }

        public FormatConditionValueType MinimumType { get; set; }

        public FormatConditionValueType MaximumType { get; set; }

        /// <summary>The value as a number on the bar's scale, or null when it has none.</summary>
        protected virtual decimal? ConvertToNumeric(object value)
        {
            try { return value == null ? (decimal?)null : System.Convert.ToDecimal(value); }
            catch (System.Exception e) when (e is System.FormatException || e is System.InvalidCastException) { return null; }
        }

    }
}
