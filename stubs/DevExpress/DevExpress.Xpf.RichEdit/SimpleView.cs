// Stand-in for the DevExpress type DevExpress.Xpf.RichEdit.SimpleView (not served here), written from the callers in this tree: called members only.
using DevExpress.Portable;

namespace DevExpress.Xpf.RichEdit
{
    /// <summary>The rich edit view without pages (compile-only stand-in).</summary>
    public class SimpleView : RichEditView
    {
        public PortablePadding Padding { get; set; }
    }
}
