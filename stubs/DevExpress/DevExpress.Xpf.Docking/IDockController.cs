// Stand-in for the DevExpress type DevExpress.Xpf.Docking.IDockController (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Docking
{
    /// <summary>Docking operations of a dock layout manager.</summary>
    public interface IDockController
    {
        bool Close(BaseLayoutItem item);
    }
}
