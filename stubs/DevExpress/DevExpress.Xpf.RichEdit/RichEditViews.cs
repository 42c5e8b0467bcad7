// Stand-in for the DevExpress type DevExpress.Xpf.RichEdit.RichEditViews (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.RichEdit
{
    /// <summary>The views a rich edit control can show (compile-only stand-in).</summary>
    public class RichEditViews
    {
        public SimpleView SimpleView { get; } = new SimpleView();
    }
}
