// Stand-in for the DevExpress type DevExpress.Xpf.RichEdit.DocumentLoadMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.RichEdit
{
    public enum DocumentLoadMode
    {
        Default,
        Immediately
    }
}
