// Stand-in for the DevExpress type DevExpress.Xpf.Editors.EditorOptimizationMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors
{
    /// <summary>How light an editor made for a container cell is.</summary>
    public enum EditorOptimizationMode
    {
        Disabled,
        Simple,
        Extended
    }
}
