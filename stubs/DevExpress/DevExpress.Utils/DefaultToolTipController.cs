// Stand-in for the DevExpress type DevExpress.Utils.DefaultToolTipController (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.Utils
{
    public class DefaultToolTipController : Component
    {
    }
}
