// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraTreeList
{
    /// <summary>A part of a tree list about to be drawn; Handled skips the default drawing.</summary>
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
        }

        public GraphicsCache Cache { get; }

        public Graphics Graphics => Cache?.Graphics;

        public Rectangle Bounds { get; }

        public AppearanceObject Appearance { get; }

        public bool Handled { get; set; }

        public void DefaultDraw()
        {
        }
    }
}
