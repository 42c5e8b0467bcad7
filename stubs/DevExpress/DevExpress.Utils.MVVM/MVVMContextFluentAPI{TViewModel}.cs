// Stand-in for the DevExpress type DevExpress.Utils.MVVM.MVVMContextFluentAPI<TViewModel> (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils.MVVM
{
    public class MVVMContextFluentAPI<TViewModel>
    {
    }
}
