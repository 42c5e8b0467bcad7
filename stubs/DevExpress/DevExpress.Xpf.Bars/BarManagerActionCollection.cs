// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarManagerActionCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Bars
{
    /// <summary>The actions applied to a bar or menu.</summary>
    public class BarManagerActionCollection : ObservableCollection<IControllerAction>
    {
    }
}
