// Stand-in for the DevExpress type DevExpress.Utils.ContextItem (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A button shown over an item (a tile, a card); its id tells buttons apart in a click.</summary>
    public class ContextItem
    {
        public Guid Id { get; } = Guid.NewGuid();

        public ContextItemAlignment Alignment { get; set; }

        public Padding Padding { get; set; }

        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public string ToolTip { get; set; }

        public bool Visible { get; set; } = true;
    }
}
