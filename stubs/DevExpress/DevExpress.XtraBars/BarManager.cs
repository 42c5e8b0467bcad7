// Stand-in for the DevExpress type DevExpress.XtraBars.BarManager (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    /// <summary>Holds the bar items and menus of a form and serves as the editors' menu manager.</summary>
    public class BarManager : Component, IDXMenuManager, ISupportInitialize
    {
        private readonly Dictionary<Control, PopupMenu> contextMenus = new Dictionary<Control, PopupMenu>();

        public BarManager()
        {
        }

        public BarManager(IContainer container)
        {
            container?.Add(this);
        }

        public Control Form { get; set; }

        public BarItems Items { get; } = new BarItems();

        public BarDockControls DockControls { get; } = new BarDockControls();

        public object Images { get; set; }

        public int MaxItemId { get; set; }

        public bool AllowCustomization { get; set; }

        public bool AllowQuickCustomization { get; set; }

        public bool AutoSaveInRegistry { get; set; }

        public bool ForceLinkCreate()
        {
            return true;
        }

        /// <summary>Shows <paramref name="menu"/> when <paramref name="control"/> is right-clicked.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (contextMenus.ContainsKey(control))
            {
                contextMenus[control] = menu;
                return;
            }
            contextMenus[control] = menu;
            control.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && contextMenus.TryGetValue(control, out var popup) && popup != null)
                    popup.ShowPopup(control.PointToScreen(e.Location));
            };
        }

        public bool AllowShowToolbarsPopup { get; set; } = true;

        public Bars Bars => bars ?? (bars = new Bars(this));

        private Bars bars;

        public Bar MainMenu { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
