// Stand-in for the DevExpress type DevExpress.XtraBars.BarItemLink (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraBars
{
    /// <summary>A placement of an item on a bar or menu.</summary>
    public class BarItemLink
    {
        public BarItemLink(BarItem item, bool beginGroup = false)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; set; }

        public bool Visible { get; set; } = true;
    }
}
