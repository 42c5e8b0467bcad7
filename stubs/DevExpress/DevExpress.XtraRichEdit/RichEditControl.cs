// Stand-in for the DevExpress type DevExpress.XtraRichEdit.RichEditControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : Control
    {
    }
}
