// Stand-in for the DevExpress type DevExpress.Xpf.Editors.TextEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors
{
    /// <summary>A text editor.</summary>
    public class TextEdit : TextEditBase
    {
    }
}
