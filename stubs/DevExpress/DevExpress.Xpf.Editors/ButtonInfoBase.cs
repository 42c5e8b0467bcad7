// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ButtonInfoBase (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A button of a WPF button editor.</summary>
    public class ButtonInfoBase : FrameworkContentElement
    {
    }
}
