// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListAppearanceCollection (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    /// <summary>The looks of a tree list's parts.</summary>
    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();

        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        public AppearanceObject FocusedCell { get; } = new AppearanceObject();

        public AppearanceObject Empty { get; } = new AppearanceObject();

        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();

        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();

        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }
}
