// Stand-in for the DevExpress type DevExpress.Xpf.Charts.Diagram (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

namespace DevExpress.Xpf.Charts
{
    /// <summary>A chart diagram holding series.</summary>
    [ContentProperty(nameof(Series))]
    public class Diagram : FrameworkContentElement
    {
        public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();
    }
}
