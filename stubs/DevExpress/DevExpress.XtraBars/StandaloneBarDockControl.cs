// Stand-in for the DevExpress type DevExpress.XtraBars.StandaloneBarDockControl (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraBars
{
    /// <summary>A place on a form where bars dock, apart from the form's edges.</summary>
    public class StandaloneBarDockControl : BarDockControl
    {
    }
}
