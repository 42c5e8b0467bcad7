// Stand-in for the DevExpress type DevExpress.Xpf.Editors.TextEditBase (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors
{
    /// <summary>Base of the text editors.</summary>
    public class TextEditBase : BaseEdit
    {
    }
}
