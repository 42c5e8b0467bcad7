// Stand-in for the DevExpress type DevExpress.Xpf.Grid.MultiSelectMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public enum MultiSelectMode
    {
        None,
        Row,
        MultipleRow,
        Cell
    }
}
