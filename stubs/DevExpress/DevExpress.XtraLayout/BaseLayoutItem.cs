// Stand-in for the DevExpress type DevExpress.XtraLayout.BaseLayoutItem (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component
    {
    }
}
