// Stand-in for the DevExpress type DevExpress.Xpf.Grid.LookUp.LookUpEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Grid.LookUp
{
    /// <summary>A WPF look-up editor whose list is a grid.</summary>
    public class LookUpEdit : LookUpEditBase
    {
    }
}
