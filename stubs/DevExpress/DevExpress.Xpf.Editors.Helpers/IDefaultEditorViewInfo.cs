// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Helpers.IDefaultEditorViewInfo (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors.Helpers
{
    /// <summary>What an editor made for a container cell is told about its place.</summary>
    public interface IDefaultEditorViewInfo
    {
    }
}
