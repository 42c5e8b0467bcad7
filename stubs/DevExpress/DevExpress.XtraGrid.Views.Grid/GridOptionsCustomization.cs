// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridOptionsCustomization (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>What a grid view lets the user rearrange.</summary>
    public class GridOptionsCustomization
    {
        public bool AllowSort { get; set; } = true;

        public bool AllowFilter { get; set; } = true;

        public bool AllowGroup { get; set; } = true;

        public bool AllowColumnMoving { get; set; } = true;

        public bool AllowQuickHideColumns { get; set; } = true;

        public bool AllowColumnResizing { get; set; } = true;
    }
}
