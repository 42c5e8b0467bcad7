// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutViewCard (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>The template of a layout view's cards: groups of fields.</summary>
    public class LayoutViewCard : LayoutControlGroup
    {
    }
}
