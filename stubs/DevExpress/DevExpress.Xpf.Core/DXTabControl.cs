// Stand-in for the DevExpress type DevExpress.Xpf.Core.DXTabControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    /// <summary>A WPF tab control that tells before it shows another tab.</summary>
    public class DXTabControl : TabControl
    {
        public event TabControlSelectionChangingEventHandler SelectionChanging;
    }
}
