// Stand-in for the DevExpress type DevExpress.Xpf.Core.SimpleButton (not served here), written from the callers in this tree: called members only.
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    /// <summary>A WPF button.</summary>
    public class SimpleButton : Button
    {
    }
}
