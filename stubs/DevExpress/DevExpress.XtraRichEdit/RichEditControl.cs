// Stand-in for the DevExpress type DevExpress.XtraRichEdit.RichEditControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    /// <summary>The WinForms rich text editor: a rich text box.</summary>
    public class RichEditControl : RichTextBox
    {
    }
}
