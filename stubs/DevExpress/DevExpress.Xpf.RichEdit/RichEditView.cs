// Stand-in for the DevExpress type DevExpress.Xpf.RichEdit.RichEditView (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.Xpf.RichEdit
{
    /// <summary>The view a WPF rich edit control shows its document in.</summary>
    public class RichEditView
    {
        public Color BackColor { get; set; }
    }
}
