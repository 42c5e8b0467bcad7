// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : Component
    {
    }
}
