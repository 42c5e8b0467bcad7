// Stand-in for the DevExpress type DevExpress.XtraBars.BarDockStyle (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraBars
{
    /// <summary>Where a bar docks.</summary>
    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Standalone
    }
}
