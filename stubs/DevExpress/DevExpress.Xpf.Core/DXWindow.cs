// Stand-in for the DevExpress type DevExpress.Xpf.Core.DXWindow (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>A themed window.</summary>
    public class DXWindow : Window
    {
        public bool ShowIcon { get; set; } = true;
    }
}
