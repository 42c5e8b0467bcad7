// Stand-in for the DevExpress type DevExpress.Utils.ContextItemAlignment (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Utils
{
    /// <summary>Where a context button stands on its item.</summary>
    public enum ContextItemAlignment
    {
        TopNear,
        TopFar,
        BottomNear,
        BottomFar,
        Center
    }
}
