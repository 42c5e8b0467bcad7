// Stand-in for the DevExpress type DevExpress.Xpf.Editors.EditMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors
{
    /// <summary>Where an editor is shown: on its own or in a container's cell.</summary>
    public enum EditMode
    {
        Standalone,
        InplaceInactive,
        InplaceActive
    }
}
