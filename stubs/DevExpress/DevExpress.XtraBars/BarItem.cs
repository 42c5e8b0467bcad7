// Stand-in for the DevExpress type DevExpress.XtraBars.BarItem (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
    }
}
