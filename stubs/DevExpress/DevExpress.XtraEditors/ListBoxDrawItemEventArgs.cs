// Stand-in for the DevExpress type DevExpress.XtraEditors.ListBoxDrawItemEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors
{
    /// <summary>A list item is about to be drawn: the handler may change its look or draw it.</summary>
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Cache = cache;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            Index = index;
            State = state;
        }

        public GraphicsCache Cache { get; }

        public Graphics Graphics => Cache?.Graphics;

        public AppearanceObject Appearance { get; }

        public Rectangle Bounds { get; }

        public object Item { get; }

        public int Index { get; }

        public DrawItemState State { get; }

        public bool Handled { get; set; }
    }
}
