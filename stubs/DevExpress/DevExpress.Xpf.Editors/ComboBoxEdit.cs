// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ComboBoxEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors
{
    /// <summary>A combo box editor.</summary>
    public class ComboBoxEdit : LookUpEditBase
    {
    }
}
