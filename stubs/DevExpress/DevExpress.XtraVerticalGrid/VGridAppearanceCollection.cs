// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.VGridAppearanceCollection (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>The looks of a vertical grid's parts.</summary>
    public class VGridAppearanceCollection
    {
        public AppearanceObject Category { get; } = new AppearanceObject();

        public AppearanceObject DisabledRecordValue { get; } = new AppearanceObject();

        public AppearanceObject DisabledRow { get; } = new AppearanceObject();

        public AppearanceObject FocusedCell { get; } = new AppearanceObject();

        public AppearanceObject FocusedRecord { get; } = new AppearanceObject();

        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();

        public AppearanceObject ReadOnlyRecordValue { get; } = new AppearanceObject();

        public AppearanceObject ReadOnlyRow { get; } = new AppearanceObject();
    }
}
