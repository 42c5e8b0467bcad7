// Stand-in for the DevExpress type DevExpress.Utils.MVVM.MVVMContext (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.Utils.MVVM
{
    public class MVVMContext : Component
    {
    }
}
