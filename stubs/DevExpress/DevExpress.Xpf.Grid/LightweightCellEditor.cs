// Stand-in for the DevExpress type DevExpress.Xpf.Grid.LightweightCellEditor (not served here), written from the callers in this tree: called members only.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The element showing a cell.</summary>
    public class LightweightCellEditor : Decorator
    {
    }
}
