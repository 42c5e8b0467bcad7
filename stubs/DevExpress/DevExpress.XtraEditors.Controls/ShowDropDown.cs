// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ShowDropDown (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>When a drop-down editor opens its list.</summary>
    public enum ShowDropDown
    {
        SingleClick,
        DoubleClick,
        Never
    }
}
