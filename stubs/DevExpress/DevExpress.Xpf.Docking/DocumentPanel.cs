// Stand-in for the DevExpress type DevExpress.Xpf.Docking.DocumentPanel (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Docking
{
    /// <summary>A document tab of a document group.</summary>
    public class DocumentPanel : BaseLayoutItem
    {
    }
}
