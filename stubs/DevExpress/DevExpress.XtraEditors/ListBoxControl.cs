// Stand-in for the DevExpress type DevExpress.XtraEditors.ListBoxControl (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors
{
    /// <summary>A list box of items.</summary>
    public class ListBoxControl : BaseListBoxControl
    {
    }
}
