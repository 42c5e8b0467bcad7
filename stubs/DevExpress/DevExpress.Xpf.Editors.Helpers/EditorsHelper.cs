// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Helpers.EditorsHelper (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors.Helpers
{
    /// <summary>Helpers of the editors (none is called here; the namespace is imported).</summary>
    public static class EditorsHelper
    {
    }
}
