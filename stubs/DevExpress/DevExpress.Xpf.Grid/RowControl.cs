// Stand-in for the DevExpress type DevExpress.Xpf.Grid.RowControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The element showing a row; a view's RowStyle targets it.</summary>
    public class RowControl : Control
    {
    }
}
