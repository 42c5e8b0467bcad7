// Stand-in for the DevExpress type DevExpress.Xpf.Editors.InplaceBaseEdit (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors
{
    /// <summary>The light editor a WPF grid shows in its cells.</summary>
    public class InplaceBaseEdit : BaseEdit
    {
        public string DisplayText { get; set; }
    }
}
