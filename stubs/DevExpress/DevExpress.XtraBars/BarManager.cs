// Stand-in for the DevExpress type DevExpress.XtraBars.BarManager (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    /// <summary>Holds the bars and menus of a form and serves as the editors' menu manager.</summary>
    public class BarManager : Component, IDXMenuManager
    {
        public BarManager()
        {
        }

        public BarManager(IContainer container)
        {
            container?.Add(this);
        }

        public Control Form { get; set; }
    }
}
