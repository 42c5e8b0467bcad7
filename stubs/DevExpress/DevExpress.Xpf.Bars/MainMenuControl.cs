// Stand-in for the DevExpress type DevExpress.Xpf.Bars.MainMenuControl (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Bars
{
    /// <summary>A window's main menu.</summary>
    public class MainMenuControl : ToolBarControl
    {
    }
}
