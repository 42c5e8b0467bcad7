// Stand-in for the DevExpress type DevExpress.XtraEditors.Container.EditorContainer (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors.Container
{
    /// <summary>A control holding in-place editors.</summary>
    public class EditorContainer : Control
    {
        public IDXMenuManager MenuManager { get; set; }
    }
}
