// Stand-in for the DevExpress type DevExpress.Xpf.Docking.DockLayoutManager (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Docking
{
    /// <summary>Lays out docking groups and documents.</summary>
    [ContentProperty(nameof(LayoutRoot))]
    public class DockLayoutManager : Control
    {
        public LayoutGroup LayoutRoot { get; set; }

        public event EventHandler ShowingMenu;

        public event EventHandler DockItemClosed;
    }
}
