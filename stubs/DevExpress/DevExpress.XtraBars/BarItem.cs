// Stand-in for the DevExpress type DevExpress.XtraBars.BarItem (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
    /// <summary>An item of a bar or menu: caption, image and the <see cref="ItemClick"/> event.</summary>
    public class BarItem : Component
    {
        public string Name { get; set; }

        public int Id { get; set; }

        public string Caption { get; set; }

        public bool Enabled { get; set; } = true;

        public BarItemVisibility Visibility { get; set; }

        public int ImageIndex { get; set; } = -1;

        public Image Glyph { get; set; }

        public BarManager Manager { get; set; }

        public object Tag { get; set; }

        public BarItemLinkAlignment Alignment { get; set; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises <see cref="ItemClick"/> when enabled.</summary>
        public void PerformClick()
        {
            if (Enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this, null));
        }

        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }

        public DevExpress.Utils.ImageOptions ImageOptions { get; } = new DevExpress.Utils.ImageOptions();

        public BarItemPaintStyle PaintStyle { get; set; }
    }
}
