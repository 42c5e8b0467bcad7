// Stand-in for the DevExpress type DevExpress.Xpf.Grid.SummaryItemBase (not served here), written from the callers in this tree: called members only.
using System.Windows;
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A summary of a grid column.</summary>
    public class SummaryItemBase : DependencyObject
    {
        public string FieldName { get; set; }

        public SummaryItemType SummaryType { get; set; }

        public object Tag { get; set; }
    }
}
