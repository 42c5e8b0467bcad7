// Stand-in for the DevExpress type DevExpress.Xpf.Docking.DockLayoutManager (not served here), written from the callers in this tree: called members only.
using DevExpress.Xpf.Docking.Base;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Docking
{
    /// <summary>Lays out docking groups and documents.</summary>
    [ContentProperty(nameof(LayoutRoot))]
    public class DockLayoutManager : Control
    {
        public LayoutGroup LayoutRoot { get; set; }

        public event ShowingMenuEventHandler ShowingMenu;

        public event DockItemClosedEventHandler DockItemClosed;

        public DockLayoutManager()
        {
            DockController = new DockController(this);
        }

        public IDockController DockController { get; }

        public BaseLayoutItem ActiveDockItem { get; set; }

        public void Activate(BaseLayoutItem item)
        {
            ActiveDockItem = item;
        }

        internal void RaiseDockItemClosed(DockItemClosedEventArgs e)
        {
            DockItemClosed?.Invoke(this, e);
        }
    }
}
