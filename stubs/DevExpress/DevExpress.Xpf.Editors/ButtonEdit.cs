// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ButtonEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors
{
    /// <summary>A text editor with buttons.</summary>
    public class ButtonEdit : TextEdit
    {
    }
}
