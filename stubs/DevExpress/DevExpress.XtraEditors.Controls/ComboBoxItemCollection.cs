// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ComboBoxItemCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : Collection<object>
    {
    }
}
