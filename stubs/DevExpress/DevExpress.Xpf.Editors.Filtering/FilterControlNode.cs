// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Filtering.FilterControlNode (not served here), written from the callers in this tree: called members only.
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors.Filtering
{
    /// <summary>A node of the WPF filter control.</summary>
    public class FilterControlNode : Control
    {
        public FilterControl Owner { get; set; }
    }
}
