// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListColumn (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Grid
{
    /// <summary>A column of a WPF tree list.</summary>
    public class TreeListColumn : ColumnBase
    {
    }
}
