// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarGroupStyle (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraNavBar
{
    /// <summary>What a nav bar group holds: links or a control container.</summary>
    public enum NavBarGroupStyle
    {
        Default,
        LargeIconsText,
        SmallIconsText,
        ControlContainer
    }
}
