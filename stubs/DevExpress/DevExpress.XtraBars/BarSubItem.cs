// Stand-in for the DevExpress type DevExpress.XtraBars.BarSubItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraBars
{
    /// <summary>A menu item opening its own items.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
        }

        public BarSubItem(BarManager manager, string caption)
        {
            Manager = manager;
            Caption = caption;
            manager?.Items.Add(this);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    }
}
