// Stand-in for the DevExpress type DevExpress.Xpf.Editors.CheckEdit (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors
{
    /// <summary>A WPF check box editor.</summary>
    public class CheckEdit : BaseEdit
    {
    }
}
