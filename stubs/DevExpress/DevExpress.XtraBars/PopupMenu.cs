// Stand-in for the DevExpress type DevExpress.XtraBars.PopupMenu (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>A context menu of bar items, shown as a Windows Forms context menu; a click raises the item's ItemClick.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu()
        {
        }

        public PopupMenu(IContainer container)
        {
            container?.Add(this);
        }

        public string Name { get; set; }

        public BarManager Manager { get; set; }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        /// <summary>Shows the visible items at <paramref name="screenPoint"/>.</summary>
        public void ShowPopup(Point screenPoint)
        {
            var menu = new ContextMenuStrip();
            var links = ItemLinks.Concat(LinksPersistInfo.Select(info => new BarItemLink(info.Item, info.BeginGroup)));
            foreach (var link in links)
            {
                var item = link.Item;
                if (item.Visibility == BarItemVisibility.Never) continue;
                if (link.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
                var menuItem = new ToolStripMenuItem(item.Caption, item.Glyph) { Enabled = item.Enabled };
                menuItem.Click += (s, e) => item.PerformClick();
                menu.Items.Add(menuItem);
            }
            menu.Show(screenPoint);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
