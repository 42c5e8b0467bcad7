// Stand-in for the DevExpress type DevExpress.Utils.ToolTipItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    /// <summary>A text item of a tooltip.</summary>
    public class ToolTipItem
    {
        public string Text { get; set; }

        public DefaultBoolean AllowHtmlText { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
