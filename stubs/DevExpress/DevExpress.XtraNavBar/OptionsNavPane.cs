// Stand-in for the DevExpress type DevExpress.XtraNavBar.OptionsNavPane (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraNavBar
{
    /// <summary>The navigation pane's settings.</summary>
    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
    }
}
