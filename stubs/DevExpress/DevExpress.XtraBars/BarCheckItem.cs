// Stand-in for the DevExpress type DevExpress.XtraBars.BarCheckItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraBars
{
    /// <summary>A check item of a bar or menu.</summary>
    public class BarCheckItem : BarItem
    {
        public bool Checked { get; set; }
    }
}
