// Stand-in for the DevExpress type DevExpress.Mvvm.Xpf.RowSummaryArgs (not served here), written from the callers in this tree: called members only.
using DevExpress.Xpf.Data;

namespace DevExpress.Mvvm.Xpf
{
    /// <summary>One step of a custom summary: start, one row's value, or finish.</summary>
    public class RowSummaryArgs
    {
        public SummaryProcess SummaryProcess { get; set; }

        public object Item { get; set; }

        public object FieldValue { get; set; }

        public object TotalValue { get; set; }

        /// <summary>The summary being computed.</summary>
        public object SummaryItem { get; set; }

        public bool IsTotalSummary { get; set; }

        public bool IsGroupSummary { get; set; }
    }
}
