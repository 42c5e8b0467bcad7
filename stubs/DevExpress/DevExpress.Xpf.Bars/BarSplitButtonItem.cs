// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarSplitButtonItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Bars
{
    /// <summary>A button with a drop-down part showing <see cref="PopupControl"/>.</summary>
    public class BarSplitButtonItem : BarButtonItem
    {
        public bool ActAsDropDown { get; set; }

        public PopupControlContainer PopupControl { get; set; }
    }
}
