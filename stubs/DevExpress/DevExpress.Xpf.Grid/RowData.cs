// Stand-in for the DevExpress type DevExpress.Xpf.Grid.RowData (not served here), written from the callers in this tree: called members only.
using System.Windows;
using DevExpress.Xpf.Grid.Native;

namespace DevExpress.Xpf.Grid
{
    /// <summary>What a row's templates are bound to.</summary>
    public class RowData : DependencyObject
    {
        public object Row { get; set; }

        public RowHandle RowHandle { get; set; }

        public DataViewBase View { get; set; }
    }
}
