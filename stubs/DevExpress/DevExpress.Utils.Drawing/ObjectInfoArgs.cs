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

        /// <summary>The text the object shows.</summary>
        public string DisplayText { get; set; }

        /// <summary>The value the object shows.</summary>
        public object Value { get; set; }

        /// <summary>The summary the object (a footer cell) shows.</summary>
        public DevExpress.XtraGrid.GridSummaryItem SummaryItem { get; set; }

        /// <summary>The elements drawn inside the object.</summary>
        public DrawElementInfoCollection InnerElements { get; } = new DrawElementInfoCollection();
    }
}
