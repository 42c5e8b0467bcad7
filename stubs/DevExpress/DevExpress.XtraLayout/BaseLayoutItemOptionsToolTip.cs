// Stand-in for the DevExpress type DevExpress.XtraLayout.BaseLayoutItemOptionsToolTip (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    /// <summary>The tooltips of a layout item and of its caption image.</summary>
    public class BaseLayoutItemOptionsToolTip
    {
        public string ToolTip { get; set; }

        public string IconToolTip { get; set; }
    }
}
