// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarManagerActionContainer (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A list of bar actions declared in XAML.</summary>
    [ContentProperty(nameof(Actions))]
    public class BarManagerActionContainer : FrameworkElement
    {
        public ObservableCollection<IControllerAction> Actions { get; } = new ObservableCollection<IControllerAction>();
    }
}
