// Stand-in for the DevExpress type DevExpress.Xpf.Grid.LightweightCellEditor (not served here), written from the callers in this tree: called members only.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The element showing a cell; a view's CellStyle targets it.</summary>
    public class LightweightCellEditor : Control
    {
    }
}
