// Stand-in for the DevExpress type DevExpress.Utils.Drawing.DrawElementInfo (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Utils.Drawing
{
    /// <summary>An inner element drawn inside another (a sort glyph in a column header, ...).</summary>
    public class DrawElementInfo
    {
        public DrawElementInfo(ObjectPainter elementPainter, ObjectInfoArgs elementInfo)
        {
            ElementPainter = elementPainter;
            ElementInfo = elementInfo;
        }

        public ObjectPainter ElementPainter { get; }

        public ObjectInfoArgs ElementInfo { get; }

        public bool Visible { get; set; } = true;
    }
}
