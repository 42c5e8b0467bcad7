// Stand-in for the DevExpress type DevExpress.Utils.Drawing.CustomDrawObjectEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    /// <summary>Something is about to be drawn: the handler may draw it and set <see cref="Handled"/>.</summary>
    public class CustomDrawObjectEventArgs : EventArgs
    {
        public CustomDrawObjectEventArgs(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs info)
        {
            Cache = cache;
            Painter = painter;
            Info = info;
        }

        public GraphicsCache Cache { get; }

        public Graphics Graphics => Cache?.Graphics;

        public ObjectPainter Painter { get; }

        public ObjectInfoArgs Info { get; }

        public bool Handled { get; set; }
    }
}
