// Stand-in for the DevExpress type DevExpress.Data.CustomSummaryEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Data
{
    /// <summary>One step of a custom summary: start, each row's value, then the total.</summary>
    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(CustomSummaryProcess summaryProcess, object fieldValue, int rowHandle, object item)
        {
            SummaryProcess = summaryProcess;
            FieldValue = fieldValue;
            RowHandle = rowHandle;
            Item = item;
        }

        public CustomSummaryProcess SummaryProcess { get; }

        public object FieldValue { get; }

        public int RowHandle { get; }

        public object Item { get; }

        public object TotalValue { get; set; }

    }
}
