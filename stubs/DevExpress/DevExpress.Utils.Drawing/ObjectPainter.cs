// Stand-in for the DevExpress type DevExpress.Utils.Drawing.ObjectPainter (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils.Drawing
{
    /// <summary>Draws one kind of element.</summary>
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e)
        {
        }

        /// <summary>Works out the parts' bounds of an object before it is drawn.</summary>
        public virtual void CalcObjectBounds(ObjectInfoArgs e)
        {
        }
    }
}
