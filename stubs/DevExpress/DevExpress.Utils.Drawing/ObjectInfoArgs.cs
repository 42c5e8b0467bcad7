// Stand-in for the DevExpress type DevExpress.Utils.Drawing.ObjectInfoArgs (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    /// <summary>What a painter draws on and where.</summary>
    public class ObjectInfoArgs
    {
        public GraphicsCache Cache { get; set; }

        public Graphics Graphics => Cache?.Graphics;

        public Rectangle Bounds { get; set; }
    }
}
