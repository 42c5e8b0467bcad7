// Stand-in for the DevExpress type DevExpress.XtraLayout.OptionsFocus (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    /// <summary>Whether groups can take focus.</summary>
    public class OptionsFocus
    {
        public bool AllowFocusGroups { get; set; } = true;
    }
}
