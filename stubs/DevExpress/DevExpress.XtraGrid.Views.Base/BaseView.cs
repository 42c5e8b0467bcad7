// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.BaseView (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component
    {
    }
}
