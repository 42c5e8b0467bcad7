// Stand-in for the DevExpress type DevExpress.XtraBars.BarButtonItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraBars
{
    /// <summary>A button of a bar or menu.</summary>
    public class BarButtonItem : BarItem
    {

        public bool ActAsDropDown { get; set; }

        public BarButtonStyle ButtonStyle { get; set; }

        /// <summary>The popup menu or control opened by the drop-down part.</summary>
        public object DropDownControl { get; set; }
    }
}
