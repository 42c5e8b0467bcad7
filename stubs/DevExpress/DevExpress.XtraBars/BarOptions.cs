// Stand-in for the DevExpress type DevExpress.XtraBars.BarOptions (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraBars
{
    /// <summary>How a bar looks and what it lets the user do.</summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;

        public bool DisableClose { get; set; }

        public bool DisableCustomization { get; set; }

        public bool DrawBorder { get; set; } = true;

        public bool DrawDragBorder { get; set; } = true;

        public bool MultiLine { get; set; }

        public bool UseWholeRow { get; set; }
    }
}
