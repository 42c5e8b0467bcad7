// Stand-in for the DevExpress type DevExpress.Xpf.Grid.ClipboardRowPastingEventArgs (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A row is about to be pasted; Cancel stops it.</summary>
    public class ClipboardRowPastingEventArgs : CancelEventArgs
    {
    }
}
