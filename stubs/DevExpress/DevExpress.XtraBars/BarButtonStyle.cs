// Stand-in for the DevExpress type DevExpress.XtraBars.BarButtonStyle (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraBars
{
    /// <summary>How a bar button acts: plain, check or drop-down.</summary>
    public enum BarButtonStyle
    {
        Default,
        Check,
        DropDown,
        CheckDropDown
    }
}
