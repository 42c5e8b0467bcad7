// Stand-in for the DevExpress type DevExpress.Utils.Drawing.SortedShapeObjectInfoArgs (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Utils.Drawing
{
    /// <summary>The sort glyph of a column header.</summary>
    public class SortedShapeObjectInfoArgs : ObjectInfoArgs
    {
    }
}
