// Stand-in for the DevExpress type DevExpress.Xpf.Bars.ToolBarControl (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A tool bar standing alone in a layout.</summary>
    [ContentProperty(nameof(Items))]
    public class ToolBarControl : Control
    {
        public bool AllowCustomizationMenu { get; set; }

        public bool ShowDragWidget { get; set; }

        public ObservableCollection<BarItem> Items { get; } = new ObservableCollection<BarItem>();

        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        public bool AllowQuickCustomization { get; set; } = true;
    }
}
