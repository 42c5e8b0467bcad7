// Stand-in for the DevExpress type DevExpress.XtraEditors.BaseButton (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The base of the WinForms buttons.</summary>
    public class BaseButton : Button
    {
    }
}
