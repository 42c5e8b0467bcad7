// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutViewAppearances (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>The looks of a layout view's parts.</summary>
    public class LayoutViewAppearances
    {
        public AppearanceObject ViewBackground { get; } = new AppearanceObject();

        public AppearanceObject FieldCaption { get; } = new AppearanceObject();

        public AppearanceObject FieldValue { get; } = new AppearanceObject();

        public AppearanceObject SeparatorLine { get; } = new AppearanceObject();

        public AppearanceObject CardCaption { get; } = new AppearanceObject();

        public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();
    }
}
