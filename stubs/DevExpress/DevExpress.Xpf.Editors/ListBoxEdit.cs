// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ListBoxEdit (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors
{
    /// <summary>A WPF list box editor.</summary>
    public class ListBoxEdit : BaseEdit
    {
    }
}
