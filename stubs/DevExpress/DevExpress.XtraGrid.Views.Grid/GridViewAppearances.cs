// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridViewAppearances (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The looks of a grid view's parts.</summary>
    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        public AppearanceObject SelectedRow { get; } = new AppearanceObject();

        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();

        public AppearanceObject FocusedCell { get; } = new AppearanceObject();

        public AppearanceObject GroupRow { get; } = new AppearanceObject();

        public AppearanceObject Row { get; } = new AppearanceObject();

        public AppearanceObject Empty { get; } = new AppearanceObject();
    }
}
