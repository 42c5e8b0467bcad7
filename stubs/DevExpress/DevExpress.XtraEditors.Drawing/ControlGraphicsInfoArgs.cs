// Stand-in for the DevExpress type DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>What an editor's painter draws: its view info on a graphics cache.</summary>
    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseControlViewInfo viewInfo, GraphicsCache cache, Rectangle bounds)
        {
            ViewInfo = viewInfo;
            Cache = cache;
            Bounds = bounds;
        }

        public BaseControlViewInfo ViewInfo { get; }

        public GraphicsCache Cache { get; }

        public Graphics Graphics => Cache.Graphics;

        public Rectangle Bounds { get; }
    }
}
