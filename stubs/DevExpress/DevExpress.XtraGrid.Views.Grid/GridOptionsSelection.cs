// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridOptionsSelection (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>How a grid view selects and marks the selection.</summary>
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }

        public GridMultiSelectMode MultiSelectMode { get; set; }

        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceFocusedRow { get; set; } = true;

        public bool EnableAppearanceHideSelection { get; set; } = true;

        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; }

        public bool UseIndicatorForSelection { get; set; } = true;

        public int CheckBoxSelectorColumnWidth { get; set; }
    }
}
