// Stand-in for the DevExpress type DevExpress.XtraEditors.DropDownArrowStyle (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors
{
    /// <summary>How a drop-down button shows its arrow.</summary>
    public enum DropDownArrowStyle
    {
        Default,
        SplitButton,
        Show,
        Hide
    }
}
