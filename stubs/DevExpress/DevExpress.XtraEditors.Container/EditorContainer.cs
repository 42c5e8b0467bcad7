// Stand-in for the DevExpress type DevExpress.XtraEditors.Container.EditorContainer (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Container
{
    public class EditorContainer : Control
    {
    }
}
